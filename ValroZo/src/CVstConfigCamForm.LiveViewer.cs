/*
 * Creates and frees the native objects behind the camera configuration form. The constructor
 * allocates each native block with Module1's operator new and constructs the live viewer. When the
 * viewer is valid, it registers a managed delegate as the viewer's video callback. The timer
 * handler copies the viewer's pan, tilt and zoom into fields. Cleanup stops the timer, frees each
 * block and clears its pointer, and only then calls the base Cleanup.
 */
using System;
using System.Windows.Forms;

public partial class CVstConfigCamForm
{
    // Frames of the live viewer arrive on the SDK's thread; the delegate stays referenced here as
    // long as the viewer may call it.
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
    private unsafe delegate void LiveVideoDelegate(void* pContext, byte* pBuffer, int nWidth, int nHeight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount);
    /// <summary>
    /// If nothing held this delegate, the garbage collector could free it while the native side
    /// still kept its function pointer.
    /// </summary>
    private LiveVideoDelegate m_pLiveVideo;

    public unsafe CVstConfigCamForm()
    {
        // The timer exists before the derived InitializeComponent sets it up.
        m_pTimer = new Timer();
        m_pTimer.Tick += new EventHandler(this.CVstConfigCamForm_Tick);

        // Module1's operator new returns raw memory. ConstructLiveViewer initialises it and sets
        // bValid to show whether a viewer was created.
        m_pLiveViewer = (CVstLiveViewer*)Module1.@new((uint)sizeof(CVstLiveViewer));
        Module1.ConstructLiveViewer(m_pLiveViewer);
        if (m_pLiveViewer->bValid)
        {
            // pContext is dropped, and the frame buffer, size, black-frame flag and object array
            // are passed to VideoCallback.
            m_pLiveVideo = delegate(void* pContext, byte* pBuffer, int nWidth, int nHeight, bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount) { VideoCallback(pBuffer, nWidth, nHeight, bBlackFrame, pObjectArray, nObjectCount); };
            // Only the video callback is registered here; the second pointer is zero and the
            // context is null.
            Module1.VLVSetCallbacks(m_pLiveViewer->pLiveViewer, System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pLiveVideo), System.IntPtr.Zero, null);
        }
        // No joystick is attached: the wrapper stays invalid.
        m_pJoystick = (CVstJoystickWrapper*)Module1.@new((uint)sizeof(CVstJoystickWrapper));
        // Only the two fields are set, and Cleanup just deletes the block without a destruct call.
        m_pJoystick->bValid = false;
        m_pJoystick->pJoystick = 0;

        // In this block, +4 holds an embedded CLinkedList of 40-byte entries. +108 holds a
        // semaphore handle created with an initial and maximum count of 1, and +100 a block that
        // Cleanup frees when it is non-zero.
        m_pDisplayWindowList = (CDisplayWindowList*)Module1.@new((uint)sizeof(CDisplayWindowList));
        // Zeroing the whole block makes every field not set below start at 0, including the
        // pointer at +100.
        for (int i = 0; i < sizeof(CDisplayWindowList); i++)
            *((byte*)m_pDisplayWindowList + i) = 0;
        ((CLinkedList*)((byte*)m_pDisplayWindowList + 4))->ElementSize = 40;
        *(int*)((byte*)m_pDisplayWindowList + 108) = (int)Module1.CreateSemaphoreW(0, 1, 1, 0);
        m_pVstObjectList = (CVstObjectList*)Module1.@new((uint)sizeof(CVstObjectList));
        *(int*)m_pVstObjectList = 0;
        m_pVideoCallbackHelper = (CVideoCallbackHelper*)Module1.@new((uint)sizeof(CVideoCallbackHelper));
        m_pNotifyCallbackHelper = (CNotifyCallbackHelper*)Module1.@new((uint)sizeof(CNotifyCallbackHelper));
        m_pJoystickCallbackHelper = (CJoystickCallbackHelper*)Module1.@new((uint)sizeof(CJoystickCallbackHelper));

        m_nCamNo = 0;
        // The Tick handler sets this once the viewer first reports a position.
        m_bPtzPositionReceived = false;
        m_nJoystickForcedPtzMode = -1;

        this.Load += new EventHandler(this.CVstConfigCamForm_Load);
        this.FormClosed += new FormClosedEventHandler(this.CVstConfigCamForm_FormClosed);
    }

    /// <summary>
    /// Polls the PTZ position of the live camera; UpdatingExecute forwards changes to the form.
    /// </summary>
    private unsafe void CVstConfigCamForm_Tick(object sender, EventArgs e)
    {
        // A freed or invalid viewer is skipped, so a tick after Cleanup does nothing.
        if (m_pLiveViewer != null && m_pLiveViewer->bValid)
        {
            float nPan, nTilt, nZoom;
            // The fields change only when the call succeeds, so a failed poll keeps the last
            // position.
            if (Module1.VLVGetPtzPosition(m_pLiveViewer->pLiveViewer, &nPan, &nTilt, &nZoom, false))
            {
                m_nCurrentPanPos = nPan;
                m_nCurrentTiltPos = nTilt;
                m_nCurrentZoomPos = nZoom;
                m_bPtzPositionReceived = true;
            }
        }
    }

    protected override unsafe void Cleanup()
    {
        // The timer is stopped first, so no further tick polls the viewer while it is being
        // destroyed.
        if (m_pTimer != null)
            m_pTimer.Stop();
        if (m_pLiveViewer != null)
        {
            // The viewer was constructed in place, so it is destructed before delete frees its
            // memory.
            Module1.DestructLiveViewer(m_pLiveViewer);
            Module1.delete(m_pLiveViewer);
            m_pLiveViewer = null;
        }
        if (m_pJoystick != null) { Module1.delete(m_pJoystick); m_pJoystick = null; }
        if (m_pDisplayWindowList != null)
        {
            // The entries of the embedded list are freed before the block that holds it is
            // deleted.
            ConfigCore.DeallocLinkedList((CLinkedList*)((byte*)m_pDisplayWindowList + 4));
            Module1.CloseHandle(*(int*)((byte*)m_pDisplayWindowList + 108));
            if (*(int*)((byte*)m_pDisplayWindowList + 100) != 0)
                Module1.FreeBlock((void*)*(int*)((byte*)m_pDisplayWindowList + 100));
            Module1.delete(m_pDisplayWindowList);
            m_pDisplayWindowList = null;
        }
        if (m_pVstObjectList != null) { Module1.delete(m_pVstObjectList); m_pVstObjectList = null; }
        if (m_pVideoCallbackHelper != null) { Module1.delete(m_pVideoCallbackHelper); m_pVideoCallbackHelper = null; }
        if (m_pNotifyCallbackHelper != null) { Module1.delete(m_pNotifyCallbackHelper); m_pNotifyCallbackHelper = null; }
        if (m_pJoystickCallbackHelper != null) { Module1.delete(m_pJoystickCallbackHelper); m_pJoystickCallbackHelper = null; }
        // The base Cleanup runs last, after this form's native objects are released.
        base.Cleanup();
    }
}
