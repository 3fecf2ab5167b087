/*
 * Manages this module's startup and teardown, and drives camera display and audio relay objects
 * through fixed byte offsets into their native layouts. InitializeModule counts the module in
 * moduleRefCount. OnAppDomainUnload or HandleUnloadException later decrements that count, and the
 * last decrement runs CleanupModule. A GCHandle slot holds the message reported if loading fails.
 * Locale facets registered here form a singly linked list headed by facetListHead, which
 * _Fac_tidy_m frees at module exit. Camera methods share the semaphore handle at offset 140, and
 * most of them check the byte flags at 145 and 146 before waiting on it. Relay methods walk 32
 * slot pairs of audio player pointers at offsets 328 and 456.
 */
using System;
using System.Reflection;

internal partial class Module1 {
    /// <summary>
    /// uint.MaxValue marks the reason as never set, so any other value, including 0, counts as set.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet() {
        return (__native_dllmain_reason == uint.MaxValue) ? false : true;
    }

    /// <summary>
    /// Reason 1 is the standard DLL_PROCESS_ATTACH value passed to a DLL entry point.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessAttach() {
        return (__native_dllmain_reason == (uint)1);
    }

    /// <summary>
    /// Reason 0 is the standard DLL_PROCESS_DETACH value.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessDetach() {
        return (__native_dllmain_reason == (uint)0);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsVcclritReasonSet() {
        return (__native_vcclrit_reason == uint.MaxValue) ? false : true;
    }

    /// <summary>
    /// True in any case except a recorded entry-point reason of exactly attach or detach with no
    /// vcclrit reason recorded. An unset reason, any vcclrit reason, or a reason such as 2 or 3 all
    /// return true.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsOtherDllMainReason() {
        return (__native_dllmain_reason == uint.MaxValue) ||
        (__native_vcclrit_reason != uint.MaxValue) ||
        ((__native_dllmain_reason != (uint)1) &&
        (__native_dllmain_reason != (uint)0));
    }

    /// <summary>
    /// Ignores the cookie and always reports 0. The KeepAlive call only references a constant.
    /// </summary>
    internal static unsafe int KeepAliveCallback(void* cookie) {
        global::System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Initialization is needed when per-process data exists but is not yet initialized, or when
    /// native data exists, is not initialized, and native startup has not begun. Both parts depend
    /// on the current values of these static flags.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldInitializeRuntime() {
        return ((HasPerProcessData() == true) && (perProcessInitialized == false)) ||
        ((HasNativeData() == true) && (nativeInitialized == false) && (__native_startup_state == __enative_startup_state.__uninitialized));
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsStarted() {
        return moduleStarted;
    }

    internal static void ClearPendingFlag() {
        pendingFlag = 0;
    }

    internal static void ResetExitHandled() {
        exitHandled = 0;
    }

    internal static void ClearUnloadPending() {
        unloadPending = false;
    }

    internal static void ResetPhaseState() {
        phaseState = RuntimeSupport.Progress.State.Before;
    }

    internal static void ResetBackState() {
        backState = RuntimeSupport.Progress.State.Before;
    }

    internal static void ResetPeakState() {
        peakState = RuntimeSupport.Progress.State.Before;
    }

    internal static void ResetWindowState() {
        windowState = RuntimeSupport.Progress.State.Before;
    }

    /// <summary>
    /// Stores the failure message in the handle slot before initializing the default domain, so a
    /// failure there can be reported with this text through GetHandleTarget.
    /// </summary>
    internal static unsafe void ReportInitFailure(RuntimeSupport.LanguageSupport* b) {
        SetHandleTarget((NativeHandleSlot*)b, "The C++ module failed to load while attempting to initialize the default appdomain." + '\n');

        InitializeDefaultDomain();
    }

    /// <summary>
    /// Stores a failure message first, then hooks OnAppDomainUnload, so the message matches this
    /// step if the registration fails.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void ReportUnloadRegistrationFailure(RuntimeSupport.LanguageSupport* b) {
        SetHandleTarget((NativeHandleSlot*)b, "The C++ module failed to load during registration for the unload events." + '\n');

        RegisterUnloadHandler(new EventHandler(OnAppDomainUnload));
    }

    internal static void RunAppExitCallback() {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then returns the module to an uninitialized state so initialization
    /// can run again. _cexit and the startup state reset happen only if the runtime was started,
    /// and runtimeStarted is cleared afterwards so a second call does not run _cexit again. It
    /// always returns 0.
    /// </summary>
    internal static unsafe int ExitCallbackHandler(void* cookie) {
        _exit_callback();

        perProcessInitialized = false;

        if (runtimeStarted)
        {
            _cexit();

            __native_startup_state = __enative_startup_state.__uninitialized;

            runtimeStarted = false;
        }

        nativeInitialized = false;

        return 0;
    }

    /// <summary>
    /// Does nothing unless pendingFlag is nonzero.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnAppDomainUnload(object source, EventArgs arguments) {
        if (pendingFlag != 0)
        {
            // The exchange sets exitHandled to 1 and returns the old value, so only the first
            // caller sees 0 and runs the exit work, even when several unload events race.
            if (global::System.Threading.Interlocked.Exchange(ref exitHandled, 1) == 0)
            {
                // Only the caller whose decrement takes moduleRefCount to 0 runs CleanupModule.
                // Other instances still run their own app exit callbacks.
                bool bProduct = global::System.Threading.Interlocked.Decrement(ref moduleRefCount) == 0;

                _app_exit_callback();

                if (bProduct)
                {
                    CleanupModule();
                }
            }
        }
    }

    /// <summary>
    /// Undoes the reference taken by InitializeModule after a failed load. Any exception thrown
    /// during this cleanup is reported together with the original load exception, which may be
    /// null.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void HandleUnloadException(RuntimeSupport.LanguageSupport* b, Exception innerException) {
        try
        {
            bool bProduct = global::System.Threading.Interlocked.Decrement(ref moduleRefCount) == 0;

            RunAppExitCallback();

            if (bProduct)
            {
                CleanupModule();
            }
        }
        catch (Exception ex)
        {
            ReportAbnormalTermination(innerException, ex);
        }
        catch
        {
            ReportAbnormalTermination(innerException, null);
        }
    }

    /// <summary>
    /// Loads the module under a reference count. On any failure the count is rolled back and a load
    /// exception is thrown that carries the message currently in the handle slot.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void InitializeModule(RuntimeSupport.LanguageSupport* b) {
        bool bProduct = false;

        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Sets the default failure text. Later steps such as ReportInitFailure can replace it
            // with a more specific message before they run.
            SetHandleTarget((NativeHandleSlot*)b, "The C++ module failed to load." + '\n');

            // The increment sits in the finally of an empty try, so it and the flag assignment
            // finish together. bProduct therefore shows exactly whether a reference must be
            // undone.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                global::System.Threading.Interlocked.Increment(ref moduleRefCount);

                bProduct = true;
            }

            // Any exception from here reaches the handlers below. Because bProduct is true by
            // then, the count is rolled back before the throw.
            InitializeModuleCore(b);
        }
        catch (Exception ex)
        {
            if (bProduct)
            {
                HandleUnloadException(b, ex);
            }

            // GetHandleTarget returns whichever message was stored last, so the thrown exception
            // names the step that failed.
            ThrowModuleLoadException(GetHandleTarget((NativeHandleSlot*)b), ex);
        }
        catch
        {
            if (bProduct)
            {
                HandleUnloadException(b, null);
            }

            ThrowModuleLoadException(GetHandleTarget((NativeHandleSlot*)b), (Exception)null);
        }
    }

    /// <summary>
    /// Allocates the GCHandle inside the slot and returns the same pointer, so the call can be
    /// chained.
    /// </summary>
    internal static unsafe RuntimeSupport.LanguageSupport* CreateHandleSlot(RuntimeSupport.LanguageSupport* b) {
        AllocGCHandle((NativeHandleSlot*)b);

        return b;
    }

    internal static unsafe void ReleaseHandleSlot(RuntimeSupport.LanguageSupport* b) {
        FreeGCHandle((NativeHandleSlot*)b);
    }

    /// <summary>
    /// Allocates a handle with no target and stores it as a 32-bit value in the slot's first four
    /// bytes. SetHandleTarget, GetHandleTarget and FreeGCHandle read it back from there.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe NativeHandleSlot* AllocGCHandle(NativeHandleSlot* b) {
        global::System.IntPtr ___temp = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((int*)b) = ___temp.ToInt32(); 
        return b;
    }

    /// <summary>
    /// Frees the stored handle and zeroes the slot. The slot must hold a live handle from
    /// AllocGCHandle, and it must not be freed twice.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeGCHandle(NativeHandleSlot* b) {
        global::System.IntPtr ___temp = new global::System.IntPtr(*((int*)b));
        global::System.Runtime.InteropServices.GCHandle ___handle = (global::System.Runtime.InteropServices.GCHandle)___temp;
        ___handle.Free(); 
        *((int*)b) = 0;
    }

    /// <summary>
    /// Replaces the handle's target in place. The handle stays the same, so other holders of the
    /// slot see the new string.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe NativeHandleSlot* SetHandleTarget(NativeHandleSlot* b, string t) {
        global::System.IntPtr ___temp = new global::System.IntPtr(*((int*)b));
        global::System.Runtime.InteropServices.GCHandle ___handle = (global::System.Runtime.InteropServices.GCHandle)___temp;
        ___handle.Target = (object)t; 
        return b;
    }

    /// <summary>
    /// The cast expects the target to be a string or null, as stored by SetHandleTarget.
    /// </summary>
    internal static unsafe string GetHandleTarget(NativeHandleSlot* b) {
        global::System.IntPtr ___temp = new global::System.IntPtr(*((int*)b));
        global::System.Runtime.InteropServices.GCHandle ___handle = (global::System.Runtime.InteropServices.GCHandle)___temp;
        return (string)___handle.Target;
    }

    /// <summary>
    /// Returns b without copying anything from d, so assignment leaves the target unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* b, std._Container_base_aux* d) {
        return b;
    }

    /// <summary>
    /// The message text is read from the buffer that starts 12 bytes into the object.
    /// GetRuntimeErrorMessage uses the same offset.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* b) {
        sbyte* u= GetBufferPointer((MessageBuffer*)((byte*)b + 12));
        return u;
    }

    internal static unsafe sbyte* GetRuntimeErrorMessage(std.runtime_error* b) {
        sbyte* u= GetBufferPointer((MessageBuffer*)((byte*)b + 12));
        return u;
    }

    /// <summary>
    /// A nonzero result from the registration means the function could not be queued, and the
    /// process is aborted instead of continuing without the cleanup.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf) {
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }

    /// <summary>
    /// Node layout is the next pointer at byte 0 and the facet pointer at byte 4, which is 8 bytes
    /// in all, matching the allocation in RegisterFacet.
    /// </summary>
    internal static unsafe std._Fac_node* InitFacetNode(std._Fac_node* b, std._Fac_node* _Nextarg, global::std.locale.facet* _Facptrarg) {
        *((std._Fac_node**)b) = _Nextarg;
        *((global::std.locale.facet**)((byte*)b + 4)) = _Facptrarg;

        return b;
    }

    /// <summary>
    /// Frees every registered facet node while holding a lock, leaving facetListHead null.
    /// </summary>
    internal static unsafe void _Fac_tidy_m() {
        int d;
        bool __uninitialized = false;

        d = 0;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The lock is taken in the finally of an empty try, so __uninitialized is true exactly
            // when the lock is held. The outer finally then releases it only in that case.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                LockitConstruct(d);
                __uninitialized = true;
            }

            while (facetListHead != null)
            {
                // The head is advanced before its node is freed, so the list stays walkable if the
                // free fails.
                std._Fac_node* _Ptr = facetListHead;
                facetListHead =  *((std._Fac_node**)facetListHead);

                FreeFacetNode(_Ptr, 1u);
            }
        }
        finally
        {
            if (__uninitialized)
            {
                LockitDestruct(d);
            }
        }
    }

    /// <summary>
    /// Bit 0 of d chooses whether the node's memory is deleted after destruction. _Fac_tidy_m
    /// passes 1, so each node is both destroyed and freed.
    /// </summary>
    internal static unsafe void* FreeFacetNode(std._Fac_node* b, uint d) {
        DestructFacetNode(b);
        if ((d & 1)!= 0)delete((void*)(b));
        return (void*)(b);
    }

    /// <summary>
    /// Pushes a facet onto the front of the list, so the newest registration is freed first.
    /// </summary>
    internal static unsafe void RegisterFacet(global::std.locale.facet* b) {
        // The cleanup hook is registered only when the list is empty, which is once per filling of
        // the list, so _Fac_tidy_m is queued before the first node exists.
        if (facetListHead == null)
        {
            _AtModuleExit_m((delegate*<void>)&_Fac_tidy_m);
        }

        // Allocates 8 bytes: two 4-byte fields, the next pointer and the facet pointer.
        std._Fac_node* _Ptr_0 =  (std._Fac_node*)(@new(8u));

        bool bUsed = false;
        std._Fac_node* ___ret;
        try
        {
            if (_Ptr_0 != null) 
            {
                *((std._Fac_node**)_Ptr_0) = facetListHead;
                *((global::std.locale.facet**)((byte*)_Ptr_0 + 4)) = b;

                ___ret = _Ptr_0;
            }
            else
            {
                ___ret = null;
            }

            bUsed = true;
        }
        finally
        {
            // bUsed is still false only if something threw before the node was built. The node is
            // then deleted so it does not leak.
            if (!bUsed)
            {
                delete((void*)_Ptr_0);
            }
        }

        std._Fac_node* _Node = ___ret;
        facetListHead = _Node;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeBlock* AssignBj(std.NativeBlock* b, std.NativeBlock* d) {
        return b;
    }

    /// <summary>
    /// tlsHandle is treated as a GCHandle's IntPtr. A null value yields null rather than a boxed
    /// handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe ValueType GetTlsValue() {
        if (tlsHandle != null)
        {
            global::System.IntPtr ___temp = new global::System.IntPtr(tlsHandle);
            return (ValueType)global::System.Runtime.InteropServices.GCHandle.FromIntPtr(___temp);
        }

        return null;
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void SetTlsValue(object value) {
        tlsHandle = null;
        StoreTlsValue(value);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static bool HasTlsValue() {
        return GetTlsObject() != null;
    }

    /// <summary>
    /// Creates a new lock object and resets the count only when none exists. Every call then adds
    /// one reference, so a first call leaves tlsRefCount at 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void EnsureTlsInitialized() {
        if (!HasTlsValue())
        {
            Object ___temp = new Object();
            tlsHandle = null;
            StoreTlsValue(___temp);
            tlsRefCount = 0;
        }

        tlsRefCount += 1;
    }

    /// <summary>
    /// The object is released when the count returns to 0. Each call must match an earlier
    /// EnsureTlsInitialized call.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void DecrementTlsRefCount() {
        tlsRefCount -= 1;

        if (tlsRefCount == 0)
        {
            ReleaseTlsValue();
        }
    }

    /// <summary>
    /// Assumes the object exists. LockTls and UnlockTls must be called in pairs on the same thread,
    /// because Monitor ownership is per thread.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void LockTls() {
        global::System.Threading.Monitor.Enter(GetTlsObject());
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void UnlockTls() {
        global::System.Threading.Monitor.Exit(GetTlsObject());
    }

    /// <summary>
    /// Locks only if the object exists and reports whether it did. The caller should call
    /// TryUnlockTls only when this returned true.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static bool TryLockTls() {
        bool bUsed = false;

        if (HasTlsValue())
        {
            global::System.Threading.Monitor.Enter(GetTlsObject());
            bUsed = true;
        }

        return bUsed;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static bool TryUnlockTls() {
        bool bUsed = false;

        if (HasTlsValue())
        {
            global::System.Threading.Monitor.Exit(GetTlsObject());
            bUsed = true;
        }

        return bUsed;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static bool InitTlsAndCheck() {
        EnsureTlsInitialized();

        return HasTlsValue();
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void DecrementTlsRefCountFinal() {
        tlsRefCount -= 1;

        if (tlsRefCount == 0)
        {
            ReleaseTlsValue();
        }
    }

    /// <summary>
    /// The exit list is set up only when InitTlsAndCheck succeeds. The function returns 1 on
    /// success and 0 otherwise.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe int _initatexit_m() {
        bool ___uninitialized = true;

        int u= 0;
        if (InitTlsAndCheck() == ___uninitialized)
        {
            // 128 bytes hold the 32 entries recorded in atexitListSize, 4 bytes each. Begin and
            // end start equal, which marks the list as empty, and the begin pointer is kept in
            // encoded form.
            IntPtr ___temp = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            atexitListBegin = (delegate*<void>*)_encode_pointer(___temp.ToPointer());
            atexitListEnd = atexitListBegin;
            atexitListSize = 32u;
            u = 1;
        }

        return u;
    }

    /// <summary>
    /// Same setup as _initatexit_m for the per-domain list, but it returns 1 even when
    /// InitTlsAndCheck fails and no list is allocated.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe int _initatexit_app_domain() {
        bool ___uninitialized = true;

        int u= 0;
        if (InitTlsAndCheck() == ___uninitialized)
        {
            IntPtr ___temp = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(___temp.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
            u = 1;
        }
        else
        {
            u = 1;
        }

        return u;
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static ModuleHandle GetThisModuleHandle() {
        return typeof(RuntimeSupport.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The pointer value is used as a metadata token and resolved in this module. The function
    /// returns the method's native entry point.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) {
        global::System.IntPtr ___ptr;

        ModuleHandle ___moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle ___methodHandle = ___moduleHandle.ResolveMethodHandle((int)methodToken);
        ___ptr = ___methodHandle.GetFunctionPointer();
        delegate*<void*> ___callTarget = (delegate*<void*>)___ptr.ToPointer();
        return ___callTarget;
    }

    /// <summary>
    /// A failing HRESULT has its top bit set and is therefore negative as an int, for example
    /// 0x80004005. Zero and positive success codes pass through.
    /// </summary>
    internal static void ThrowIfFailed(int hr) {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// Copies s's data pointer into b, then increments the shared count through ReleaseBstr, so
    /// both wrappers now point at the same data. The data previously held by b is not touched.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BstrWrapper* AssignBstr(BstrWrapper* b, BstrWrapper* s) {
        *((BstrWrapper.Data_t**)b) = *((BstrWrapper.Data_t**)s);

        ReleaseBstr(b);

        return b;
    }

    /// <summary>
    /// Despite its name, this increments the reference count of the held data when the data pointer
    /// is non-null. It does nothing for a null pointer.
    /// </summary>
    internal static unsafe void ReleaseBstr(BstrWrapper* b) {
        if (*((BstrWrapper.Data_t**)b) != null)
        {
            AddRefBstrData(*((BstrWrapper.Data_t**)b));
        }
    }

    /// <summary>
    /// The count is the 4-byte value at offset 8 of the data block. It is incremented atomically,
    /// then read back separately for the return value.
    /// </summary>
    internal static unsafe uint AddRefBstrData(BstrWrapper.Data_t* b) {
        InterlockedIncrement((int*)((byte*)b + 8));

        uint u= (uint)( *((int*)((byte*)b + 8)));
        return u;
    }

    /// <summary>
    /// The target is initialized before the copy so that VariantCopy sees an empty variant. A
    /// failed copy raises a COM error through ThrowIfFailed.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* AssignVariant(_variant_t* b, _variant_t* varSrc) {
        VariantInit((tagVARIANT*)b);

        ThrowIfFailed(VariantCopy((tagVARIANT*)b, (tagVARIANT*)varSrc));

        return b;
    }

    /// <summary>
    /// Waits without a timeout on the semaphore at offset 584, then copies the path into the
    /// 260-byte buffer at offset 65. If the wait does not return 0, the path is left unchanged.
    /// </summary>
    internal static unsafe void SetRelayPath(CAudioRelay* b, sbyte* pPath) {
        if (WaitForSingleObject(*((int*)((byte*)b + 584)), uint.MaxValue) == 0u)
        {
            CopyPathString((PathBuffer260*)((byte*)b + 65), pPath);

            ReleaseSemaphore(*((int*)((byte*)b + 584)), 1, 0);
        }
    }

    /// <summary>
    /// For each of the 32 slot pairs, both players are closed and then restarted, and the byte flag
    /// at offset 64 is then cleared. ApplyRelayMask acts only while that flag is set.
    /// </summary>
    internal static unsafe void ResetRelayHandles(void* pContext, uint nParam1, uint nParam2) {
        CAudioRelay* b;
        int _i_0;

        b = ((CAudioRelay*)pContext);

        // Null slots are skipped at every step, so a partly filled array is allowed.
        for (_i_0 = 0; _i_0 < 32; _i_0 += 1)
        {
            if ( *((void**)((byte*)b + 328 + _i_0 * 4)) != null)
            {
                CloseAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
            }

            if ( *((void**)((byte*)b + 456 + _i_0 * 4)) != null)
            {
                CloseAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
            }

            if ( *((void**)((byte*)b + 328 + _i_0 * 4)) != null)
            {
                RestartAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
            }

            if ( *((void**)((byte*)b + 456 + _i_0 * 4)) != null)
            {
                RestartAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
            }
        }

        *((bool*)((byte*)b + 64)) = false;
    }

    /// <summary>
    /// Stops and restarts every present player in both slot arrays, then stores nParam1 at offset
    /// 56 and nParam2 at offset 60. ApplyRelayMask compares against these values.
    /// </summary>
    internal static unsafe void SetRelayRange(void* pContext, uint nParam1, uint nParam2) {
        CAudioRelay* b;
        int _i_0;
        uint nChannels;
        uint nSampleRate;

        b = ((CAudioRelay*)pContext);
        uint _nParam2x0 = nParam1;
        nSampleRate = _nParam2x0;
        nChannels = nParam2;

        for (_i_0 = 0; _i_0 < 32; _i_0 += 1)
        {
            if ( *((void**)((byte*)b + 328 + _i_0 * 4)) != null)
            {
                StopAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
            }

            if ( *((void**)((byte*)b + 456 + _i_0 * 4)) != null)
            {
                StopAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
            }

            if ( *((void**)((byte*)b + 328 + _i_0 * 4)) != null)
            {
                RestartAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
            }

            if ( *((void**)((byte*)b + 456 + _i_0 * 4)) != null)
            {
                RestartAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
            }
        }

        *((int*)((byte*)b + 56)) = (int)(nSampleRate);
        *((int*)((byte*)b + 60)) = (int)(nChannels);
    }

    /// <summary>
    /// Compares nParam1 bit by bit with the value stored at offset 56, across 32 bits that match
    /// the 32 slot pairs. Players are switched only if either stored value differs and the flag at
    /// offset 64 is set. Both new values are stored in every case.
    /// </summary>
    internal static unsafe void ApplyRelayMask(void* pContext, uint nParam1, uint nParam2) {
        CAudioRelay* b;
        int _i_0;
        uint nChannels;
        uint nSampleRate;

        b = ((CAudioRelay*)pContext);
        uint _nParam2x0 = nParam1;
        nSampleRate = _nParam2x0;
        nChannels = nParam2;
        if (( *((int*)((byte*)b + 56))!= (int)(nSampleRate)) || ( *((int*)((byte*)b + 60))!= (int)(nChannels)))
        {
            if ( *((bool*)((byte*)b + 64)) != false)
            {
                for (_i_0 = 0; _i_0 < 32; _i_0 += 1)
                {
                    // Example: stored 0b0101, new 0b0011. Bit 1 is newly set, so slot 1 stops and
                    // restarts its 456 player and plays its 328 player. Bit 2 is cleared, so slot
                    // 2 does the reverse. Bits 0 and 3 are unchanged and are skipped.
                    bool ___SwitchFlag0 = (( *((int*)((byte*)b + 56)) & (1 << _i_0)) != 0);
                    bool ___SwitchFlag1 = (((int)( nSampleRate) & (1 << _i_0)) != 0);
                    if (___SwitchFlag0 != ___SwitchFlag1)
                    {
                        if (___SwitchFlag1)
                        {
                            if ( *((void**)((byte*)b + 456 + _i_0 * 4)) != null)
                            {
                                StopAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
                                RestartAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
                            }

                            if ( *((void**)((byte*)b + 328 + _i_0 * 4)) != null)
                            {
                                PlayAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
                            }
                        }
                        else
                        {
                            if ( *((void**)((byte*)b + 328 + _i_0 * 4)) != null)
                            {
                                StopAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
                                RestartAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 328 + _i_0 * 4)));
                            }

                            if ( *((void**)((byte*)b + 456 + _i_0 * 4)) != null)
                            {
                                PlayAudioFile(*((CWrapAudioFilePlayer**)((byte*)b + 456 + _i_0 * 4)));
                            }
                        }
                    }
                }
            }
        }

        *((int*)((byte*)b + 56)) = (int)(nSampleRate);
        *((int*)((byte*)b + 60)) = (int)(nChannels);
    }

    /// <summary>
    /// The 260 limit must match the destination buffer's size. strcpy_s's result is returned
    /// unchanged.
    /// </summary>
    internal static unsafe int CopyPathString(PathBuffer260* _Dest, sbyte* _Source) {
        int u= strcpy_s((sbyte*)_Dest, 260u, _Source);
        return u;
    }

    /// <summary>
    /// Sets the byte flag at offset 144 and then prepares the viewer at offset 68 to close.
    /// </summary>
    internal static unsafe void MarkCameraStarted(CCameraInstance* b) {
        *((bool*)((byte*)b + 144)) = true;

        LiveViewerPrepareClose(*((CVstLiveViewer**)((byte*)b + 68)));
    }

    /// <summary>
    /// Waits up to 10000 ms for the semaphore at offset 140. Any result other than 0 means it was
    /// not acquired, and the flag at 146 is left unchanged. SetCameraEnabled follows the same rule.
    /// </summary>
    internal static unsafe void ClearCameraEnabled(CCameraInstance* b) {
        if (WaitForSingleObject(*((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        *((bool*)((byte*)b + 146)) = false;

        ReleaseSemaphore( *((int*)((byte*)b + 140)), 1, 0);
    }

    internal static unsafe void SetCameraEnabled(CCameraInstance* b) {
        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u)!= 0u)
        {
            return;
        }

        *((bool*)((byte*)b + 146)) = true;

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    /// <summary>
    /// Acts only if the flag at offset 145 is set, and clears it first, so a second call does
    /// nothing. It then aborts the open, signals the handle at 196, waits without a timeout on the
    /// handle at 200, closes the three handles, nulls them, and removes all display windows.
    /// </summary>
    internal static unsafe void ShutdownCamera(CCameraInstance* b) {
        if ( *((bool*)((byte*)b + 145))!= false)
        {
            *((bool*)((byte*)b + 145)) = false;
            *((bool*)((byte*)b + 147)) = false;

            LiveViewerAbortOpen(*((CVstLiveViewer**)((byte*)b + 68)));
            if ( *((void**)((byte*)b + 196)) != null)
            {
                SetEvent(*((int*)((byte*)b + 196)));
            }

            if ( *((void**)((byte*)b + 200)) != null)
            {
                // Blocks until the object at 200 is signaled. The set event above comes first, so
                // the wait can end after that signal.
                WaitForSingleObject(*((int*)((byte*)b + 200)), uint.MaxValue);
            }

            if ( *((void**)((byte*)b + 200)) != null)
            {
                CloseHandle(*((int*)((byte*)b + 200)));
                *((void**)((byte*)b + 200))= null;
            }

            if ( *((void**)((byte*)b + 196)) != null)
            {
                CloseHandle(*((int*)((byte*)b + 196)));
                *((void**)((byte*)b + 196))= null;
            }

            if ( *((void**)((byte*)b + 192)) != null)
            {
                CloseHandle(*((int*)((byte*)b + 192)));
                *((void**)((byte*)b + 192))= null;
            }

            LiveViewerClose(*((CVstLiveViewer**)((byte*)b + 68)));
            VideoDisplayRemoveAll( (CVideoDisplaySystem*)((byte*)b + 8));
        }
    }

    /// <summary>
    /// Starts or shuts down the camera while holding the semaphore. If the semaphore is not
    /// acquired within 10000 ms, the call does nothing.
    /// </summary>
    internal static unsafe void SetCameraActive(CCameraInstance* b, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnable) {
        if (WaitForSingleObject(*((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        if (bEnable)
        {
            StartCamera(b);
        }
        else
        {
            ShutdownCamera(b);
        }

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    /// <summary>
    /// Skips unless the flags at 146 and 145 are both set, checked before the semaphore wait. The
    /// same pattern guards the display methods that follow.
    /// </summary>
    internal static unsafe void RefreshDisplayWindow(CCameraInstance* b, WindowHandle* hWnd) {
        int nDisplayIndex;

        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        // Adds the window and uses the returned index for the setup calls that follow.
        nDisplayIndex = VideoDisplayAddWindow((CVideoDisplaySystem*)((byte*)b + 8), hWnd);

        VideoDisplaySetDrawModeAt((CVideoDisplaySystem*)((byte*)b + 8), nDisplayIndex, true, true);

        // Hardware acceleration is turned on only when DirectDraw reports it is available at this
        // index, and is explicitly turned off otherwise.
        if (VideoDisplayIsDirectDrawAvailableAt( (CVideoDisplaySystem*)((byte*)b + 8), nDisplayIndex))
        {
            VideoDisplayEnableHardwareAccelerationAt((CVideoDisplaySystem*)((byte*)b + 8), nDisplayIndex, true);
        }
        else
        {
            VideoDisplayEnableHardwareAccelerationAt((CVideoDisplaySystem*)((byte*)b + 8), nDisplayIndex, false);
        }

        VideoDisplayResizeAll((CVideoDisplaySystem*)((byte*)b + 8));

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    /// <summary>
    /// Despite its name, this removes the given window from the display system.
    /// </summary>
    internal static unsafe void AttachDisplayWindow(CCameraInstance* b, WindowHandle* hWnd) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplayRemoveWindowByHandle((CVideoDisplaySystem*)((byte*)b + 8), hWnd);

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    internal static unsafe void SetDisplayVisibility(CCameraInstance* b, int nIndex, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVisible) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplaySetVisible((CVideoDisplaySystem*)((byte*)b + 8), nIndex, bVisible);

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    internal static unsafe void SetDisplayOption(CCameraInstance* b, int nIndex, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnable) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplayEnableSkipFrameWhenClippingAt((CVideoDisplaySystem*)((byte*)b + 8), nIndex, bEnable);

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    internal static unsafe void ResetDisplay(CCameraInstance* b) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplayPrepareRemoveAll((CVideoDisplaySystem*)((byte*)b + 8));

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    internal static unsafe void ReinitDisplay(CCameraInstance* b) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplayRemoveAll((CVideoDisplaySystem*)((byte*)b + 8));

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    internal static unsafe void RedrawDisplay(CCameraInstance* b) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplayResizeAll((CVideoDisplaySystem*)((byte*)b + 8));

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    /// <summary>
    /// Sets the byte flag at offset 156 without taking the semaphore. When this flag is set,
    /// ProcessFrame returns before drawing.
    /// </summary>
    internal static unsafe void SetSkipFlagA(CCameraInstance* b, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bSkip) {
        *((bool*)((byte*)b + 156)) = bSkip;
    }

    /// <summary>
    /// Sets the byte flag at offset 157 without taking the semaphore. ProcessFrame reads it to
    /// decide whether a black frame clears the screen.
    /// </summary>
    internal static unsafe void SetSkipFlagB(CCameraInstance* b, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bSkip) {
        *((bool*)((byte*)b + 157)) = bSkip;
    }

    internal static unsafe void UpdateDisplayLayout(CCameraInstance* b) {
        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        VideoDisplayFillWithBlack((CVideoDisplaySystem*)((byte*)b + 8));

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    /// <summary>
    /// Draws one RGB24 frame with object overlays. It returns early if either state flag at 146 or
    /// 145 is clear, if the flag at 156 is set, or if the semaphore times out.
    /// </summary>
    internal static unsafe void ProcessFrame(CCameraInstance* b, byte* pFrame, int width, int height, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount) {
        bool bClearScreen;
        int nCpuUsage;

        if ( *((bool*)((byte*)b + 146))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 145))== false)
        {
            return;
        }

        if ( *((bool*)((byte*)b + 156)) != false)
        {
            return;
        }

        if (WaitForSingleObject( *((int*)((byte*)b + 140)), 10000u) != 0u)
        {
            return;
        }

        bClearScreen = false;
        nCpuUsage = GetCpuUsage( (CCpuUsage*)((byte*)b + 72));

        // At 90 percent CPU or more, frames alternate. A frame is skipped when the flag at 136
        // shows the previous frame was not skipped, so under load every other frame is dropped.
        if (nCpuUsage >= 90)
        {
            if ((*((bool*)((byte*)b + 136)))== false)
            {
                bClearScreen = true;
            }
        }

        // A black frame is skipped when the flag at 157 is set, whatever the CPU load.
        if (bBlackFrame)
        {
            if (( *((bool*)((byte*)b + 157)) != false))
            {
                bClearScreen = true;
            }
        }

        *((bool*)((byte*)b + 136)) = bClearScreen;
        // The result of TryUpdateFps is consulted only for frames not already skipped, and a true
        // result skips the frame.
        if (!bClearScreen)
        {
            bClearScreen = TryUpdateFps( (CFpsCounter*)((byte*)b + 20));
        }

        if (!bClearScreen)
        {
            // The state flags are checked again after the semaphore is held, because they may have
            // changed during the wait.
            if ( *((bool*)((byte*)b + 146)) != false)
            {
                if ( *((bool*)((byte*)b + 145)) != false)
                {
                    DrawObjects(b, pFrame, width, height, pObjectArray, nObjectCount);
                    VideoDisplayDrawRgb24((CVideoDisplaySystem*)((byte*)b + 8), pFrame, width, height, 0, 0, width, height);
                }
            }
        }

        ReleaseSemaphore(*((int*)((byte*)b + 140)), 1, 0);
    }

    /// <summary>
    /// Each element is 10 bytes: a byte at 0 that is passed last, then four shorts at offsets 2, 4,
    /// 6 and 8. Frames narrower than 600 pixels use the thin draw routine, and wider ones use the
    /// double version.
    /// </summary>
    internal static unsafe void DrawObjects(CCameraInstance* b, byte* pFrame, int width, int height, stObjectElement* pObjectArray, int nObjectCount) {
        int _i_0;
        stObjectElement* pElement;

        for (_i_0 = 0; _i_0 < nObjectCount; _i_0 += 1)
        {
            pElement = ((stObjectElement*)((byte*)pObjectArray + _i_0 * 10));
            if (width < 600)
            {
                DrawThinObjectInRGB24((byte*)pFrame, width, height, *((short*)((byte*)pElement + 2)), *((short*)((byte*)pElement + 4)), *((short*)((byte*)pElement + 6)), *((short*)((byte*)pElement + 8)), *((byte*)pElement));
            }
            else
            {
                DrawDoubleThinObjectInRGB24((byte*)pFrame, width, height, *((short*)((byte*)pElement + 2)), *((short*)((byte*)pElement + 4)), *((short*)((byte*)pElement + 6)), *((short*)((byte*)pElement + 8)), *((byte*)pElement));
            }
        }
    }

    /// <summary>
    /// Returns the viewer's camera type value as reported by the viewer.
    /// </summary>
    internal static unsafe int GetCameraState(CCameraInstance* b) {
        int u= LiveViewerGetCameraType( *((CVstLiveViewer**)((byte*)b + 68)));
        return u;
    }

    /// <summary>
    /// Copies the five floats stored at offsets 160 to 176 without taking the semaphore.
    /// </summary>
    internal static unsafe void GetPtzPositions(CCameraInstance* b, float* nPanPos, float* nTiltPos, float* nZoomPos, float* nPanDegrees, float* nTiltDegrees) {
        *nPanPos = *((float*)((byte*)b + 160));

        *nTiltPos = *((float*)((byte*)b + 164));

        *nZoomPos = *((float*)((byte*)b + 168));

        *nPanDegrees = *((float*)((byte*)b + 172));

        *nTiltDegrees = *((float*)((byte*)b + 176));
    }

    /// <summary>
    /// Reads the byte flag at offset 180 without taking the semaphore.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAutoTrackEnabled(CCameraInstance* b) {
        bool u= *((bool*)((byte*)b + 180));
        return u;
    }
}
