/*
 * A camera configuration form that connects native live-viewer, joystick and display-window
 * objects, held as unmanaged pointers, to WinForms. Video frames arrive through VideoCallback:
 * their object list is stored, object outlines are drawn into the frame buffer, and the frame is
 * painted to every registered display window. UpdatingExecute compares the current pan, tilt and
 * zoom values against the last ones sent and posts changes to the UI thread. Each mouse or
 * joystick PTZ input goes one of two ways, chosen by bUnidirJoystickMode: straight to the viewer
 * as window-move or joystick commands, or into per-axis speed state. Closing, disposing and
 * finalizing all call Cleanup.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using static NativeMethods;

public partial class CVstConfigCamForm : CVstConfigForm
{
    protected int m_nCamNo;
    protected unsafe CVstLiveViewer* m_pLiveViewer;
    protected unsafe CVstJoystickWrapper* m_pJoystick;
    protected bool m_bPtzPositionReceived;
    protected float m_nCurrentPanPos;
    protected float m_nCurrentTiltPos;
    protected float m_nCurrentZoomPos;

    protected float m_nCurrentPanDegrees;
    protected float m_nCurrentTiltDegrees;

    protected int m_nMousePtzX1;
    protected int m_nMousePtzY1;
    protected int m_nMousePtzX2;
    protected int m_nMousePtzY2;
    protected int m_nMousePtzWidth;
    protected int m_nMousePtzHeight;
    protected bool m_bMousePtzUnidirMove;
    protected int m_nJoystickPtzPanDirSpeed;
    protected int m_nJoystickPtzTiltDirSpeed;
    protected int m_nJoystickPtzZoomDirSpeed;
    protected int m_nJoystickPtzPanDirSpeedForce;
    protected int m_nJoystickPtzTiltDirSpeedForce;
    protected int m_nJoystickPtzZoomDirSpeedForce;
    protected bool m_bJoystickPtzUnidirMove;
    protected bool m_bJoystickPtzMustStop;

    private bool m_bJoystickEnabled;
    private int m_nJoystickForcedPtzMode;

    /// <summary>
    /// The Update values are snapshots read later on the UI thread. The Last values are the ones
    /// already posted; -1 marks a post that failed.
    /// </summary>
    private float m_nUpdatePanPos;
    private float m_nUpdateTiltPos;
    private float m_nUpdateZoomPos;
    private float m_nLastPanPos;
    private float m_nLastTiltPos;
    private float m_nLastZoomPos;
    private unsafe CDisplayWindowList* m_pDisplayWindowList;
    private unsafe CVstObjectList* m_pVstObjectList;
    private unsafe CVideoCallbackHelper* m_pVideoCallbackHelper;
    public unsafe CNotifyCallbackHelper* m_pNotifyCallbackHelper;
    public unsafe CJoystickCallbackHelper* m_pJoystickCallbackHelper;
    public Timer m_pTimer;

    private void CVstConfigCamForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        this.Cleanup();
    }
    private void DestroyResources()
    {
        this.Cleanup();
    }
    private void FinalizeResources()
    {
        this.Cleanup();
    }

    public void SetInitialCamera(int nCamNo)
    {
        m_nCamNo = nCamNo;
    }
    public unsafe void SetConnectionInfo(Boolean bLocalServer, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, Boolean bForceAccess, Boolean bWizardMode)
    {
        if (m_pLiveViewer->bValid)
        {
            VLVSetGeneralWizardMode(m_pLiveViewer->pLiveViewer, bWizardMode);
        }
        base.SetConnectionInfo(bLocalServer, pAddress, nPort, pUsername, pPassword, bForceAccess, bWizardMode);
    }

    public unsafe void DisplayWindowAdd(NativeWindowHandle* hWnd)
    {
        CDisplayWindowList_Add(m_pDisplayWindowList, hWnd);
    }
    public unsafe void DisplayWindowRemove(NativeWindowHandle* hWnd)
    {
        CDisplayWindowList_Remove(m_pDisplayWindowList, hWnd);
    }
    /// <summary>
    /// Hook that runs on the UI thread with the pan and tilt values posted by UpdatingExecute; this
    /// class leaves it empty.
    /// </summary>
    protected virtual void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
    {
    }
    protected virtual void OnUpdateZoomPos(float nZoomPos)
    {
    }
    private delegate bool ExecuteUpdatePanTiltPosDelegate(SimpleEventArgs e, bool bMustInvoke);

    private delegate bool ExecuteUpdateZoomPosDelegate(SimpleEventArgs e, bool bMustInvoke);

    /// <summary>
    /// Zoom and pan/tilt are checked separately, so a zoom-only change does not post a pan/tilt
    /// update. Nothing is posted until m_bPtzPositionReceived is set. After a failed post the Last
    /// values are set to -1, so the next pass compares as changed and tries again.
    /// </summary>
    protected override void UpdatingExecute()
    {
        if (m_nCurrentZoomPos != m_nLastZoomPos && m_bPtzPositionReceived)
        {
            m_nUpdateZoomPos = m_nCurrentZoomPos;
            GarneNix.SimpleEventArgs e1 = new GarneNix.SimpleEventArgs(false, false);
            if (this.ExecuteUpdateZoomPos(e1, true))
                m_nLastZoomPos = m_nUpdateZoomPos;
            else
                m_nLastZoomPos = -1;
        }
        if ((m_nCurrentPanPos != m_nLastPanPos) || (m_nCurrentTiltPos != m_nLastTiltPos))
        {
            if (m_bPtzPositionReceived)
            {
                m_nUpdatePanPos = m_nCurrentPanPos;
                m_nUpdateTiltPos = m_nCurrentTiltPos;
                GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(false, false);
                if (this.ExecuteUpdatePanTiltPos(e2, true))
                {
                    m_nLastPanPos = m_nUpdatePanPos;
                    m_nLastTiltPos = m_nUpdateTiltPos;
                }
                else
                {
                    m_nLastPanPos = -1;
                    m_nLastTiltPos = -1;
                }
            }
        }
    }
    /// <summary>
    /// When bMustInvoke is true, the method queues itself on the UI thread with bMustInvoke false
    /// and returns true at once, so both paths report success. The queued call reads
    /// m_nUpdatePanPos and m_nUpdateTiltPos when it runs, so a newer snapshot stored before then is
    /// the one delivered.
    /// </summary>
    private bool ExecuteUpdatePanTiltPos(GarneNix.SimpleEventArgs e, bool bMustInvoke)
    {
        if (bMustInvoke)
        {
            this.BeginInvoke(new ExecuteUpdatePanTiltPosDelegate(this.ExecuteUpdatePanTiltPos), new object[] { e, false });
            return true;
        }
        OnUpdatePanTiltPos(m_nUpdatePanPos, m_nUpdateTiltPos);
        return true;
    }
    /// <summary>
    /// Works the same way as ExecuteUpdatePanTiltPos, but for m_nUpdateZoomPos.
    /// </summary>
    private bool ExecuteUpdateZoomPos(GarneNix.SimpleEventArgs e, bool bMustInvoke)
    {
        if (bMustInvoke == true)
        {
            this.BeginInvoke(new ExecuteUpdateZoomPosDelegate(this.ExecuteUpdateZoomPos), new object[] { e, false });
            return true;
        }
        OnUpdateZoomPos(m_nUpdateZoomPos);
        return true;
    }
    public unsafe void VideoCallback(byte* pBuffer, int nWidth, int nHeight, bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount)
    {
        // Frames are ignored unless the inherited m_bUpdating flag is set. The object list is
        // filled before painting, and OnReceiveFrame runs last, so it gets a buffer that already
        // has the outlines drawn on it.
        if (m_bUpdating)
        {
            CVstObjectList_ReceiveObjects(m_pVstObjectList, pObjectArray, nObjectCount);
            DisplayWindowPaintAll(pBuffer, nWidth, nHeight, pObjectArray, nObjectCount);
            this.OnReceiveFrame(pBuffer, nWidth, nHeight, m_pVstObjectList);
        }
    }
    protected virtual unsafe void OnReceiveFrame(byte* pBuffer, int nWidth, int nHeight, CVstObjectList* pVstObjectList)
    {
    }
    protected unsafe void DisplayWindowRemoveAll()
    {
        CDisplayWindowList_RemoveAll(m_pDisplayWindowList);
    }
    protected unsafe void DisplayWindowPaintAllBlack()
    {
        CDisplayWindowList_PaintAllBlack(m_pDisplayWindowList);
    }
    /// <summary>
    /// The outlines are drawn into pFrame in place before the windows paint, so the painted image
    /// and any later reader of the buffer both include them.
    /// </summary>
    protected unsafe void DisplayWindowPaintAll(byte* pFrame, int width, int height, stObjectElement* pObjectArray, int nObjectCount)
    {
        DrawObjectArray(pFrame, width, height, pObjectArray, nObjectCount);
        CDisplayWindowList_PaintAll(m_pDisplayWindowList, pFrame, width, height, 2);
    }
    protected unsafe void DrawObjectArray(byte* pFrame, int width, int height, stObjectElement* pObjectArray, int nObjectCount)
    {
        if (0 < nObjectCount)
        {
            // Elements are read as raw 10-byte records: one byte at offset 0, then four 16-bit
            // values at offsets 2, 4, 6 and 8. The pointer starts 6 bytes in, so the short reads
            // at -2, -1, 0 and +1 hit offsets 2 to 8, and the byte read at -6 hits offset 0.
            stObjectElement* pObject = (stObjectElement*)((byte*)pObjectArray + 6);
            do
            {
                // Frames narrower than 600 pixels get thin outlines; wider frames use the
                // double-thin drawing routine.
                if (width < 600)
                {
                    DrawThinObjectInRGB24(pFrame, width, height, *((short*)pObject - 2), *((short*)pObject - 1), *((short*)pObject), *((short*)pObject + 1), *((byte*)pObject - 6));
                }
                else
                {
                    DrawDoubleThinObjectInRGB24(pFrame, width, height, *((short*)pObject - 2), *((short*)pObject - 1), *((short*)pObject), *((short*)pObject + 1), *((byte*)pObject - 6));
                }
                pObject = (stObjectElement*)((byte*)pObject + 10);
                --nObjectCount;
            } while (0 < nObjectCount);
        }
    }
    /// <summary>
    /// Stores the control size and finds the largest 4:3 area that fits inside it, centred. For
    /// example, width 800 and height 400 gives dx1 = 600, which is more than 400, so the area
    /// becomes 533 by 400 with x2 = 133 and y2 = 0. The mouse point is then made relative to that
    /// area and sent with command code 7. MousePtzMove and MousePtzDone rely on the size stored
    /// here.
    /// </summary>
    protected unsafe void MousePtzMoveBegin(int x1, int y1, int Width, int Height)
    {
        m_nMousePtzX1 = x1;
        m_nMousePtzY1 = y1;
        m_nMousePtzWidth = Width;
        m_nMousePtzHeight = Height;
        if (!bUnidirJoystickMode())
        {
            int nMousePtzWidth = m_nMousePtzWidth;
            int nMousePtzHeight = m_nMousePtzHeight;
            int Width2 = nMousePtzWidth;
            int dx1 = (nMousePtzWidth * 480) / 640;
            if (dx1 > nMousePtzHeight)
            {
                dx1 = nMousePtzHeight;
                Width2 = (nMousePtzHeight * 640) / 480;
            }
            int y2 = (nMousePtzHeight - dx1) / 2;
            if (y2 < 0)
            {
                y2 = 0;
            }
            int x2 = (nMousePtzWidth - Width2) / 2;
            if (x2 < 0)
            {
                x2 = 0;
            }
            if (m_pLiveViewer->bValid)
            {
                VLVPtzWindowMove(m_pLiveViewer->pLiveViewer, 7, (x1 - x2), (y1 - y2), 0, 0, Width2, dx1);
            }
        }
    }
    /// <summary>
    /// In window mode, redoes the same 4:3 fit from the stored size and sends the relative point
    /// with command code 8. In unidirectional mode, only the point is stored and the move flag is
    /// set; nothing is sent to the viewer.
    /// </summary>
    protected unsafe void MousePtzMove(int x1, int y1)
    {
        if (!bUnidirJoystickMode())
        {
            int nMousePtzWidth = m_nMousePtzWidth;
            int nMousePtzHeight = m_nMousePtzHeight;
            int Width = nMousePtzWidth;
            int dx1 = (nMousePtzWidth * 480) / 640;
            if (dx1 > nMousePtzHeight)
            {
                dx1 = nMousePtzHeight;
                Width = (nMousePtzHeight * 640) / 480;
            }
            int y2 = (nMousePtzHeight - dx1) / 2;
            if (y2 < 0)
            {
                y2 = 0;
            }
            int x2 = (nMousePtzWidth - Width) / 2;
            if (x2 < 0)
            {
                x2 = 0;
            }
            if (m_pLiveViewer->bValid)
            {
                VLVPtzWindowMove(m_pLiveViewer->pLiveViewer, 8, (x1 - x2), (y1 - y2), 0, 0, 0, 0);
            }
        }
        else
        {
            m_nMousePtzX2 = x1;
            m_nMousePtzY2 = y1;
            m_bMousePtzUnidirMove = true;
        }
    }
    /// <summary>
    /// The unidirectional move flag is cleared in both modes. Code 9 is sent only in window mode.
    /// </summary>
    protected unsafe void MousePtzDone()
    {
        m_bMousePtzUnidirMove = false;
        if (!bUnidirJoystickMode())
        {
            if (m_pLiveViewer->bValid)
            {
                VLVPtzWindowMove(m_pLiveViewer->pLiveViewer, 9, 0, 0, 0, 0, 0, 0);
            }
        }
    }
    /// <summary>
    /// In unidirectional mode the wheel becomes a zoom-only speed of +25 or -25; a delta of 0
    /// counts as +25. Must-stop is set right after, even though JoystickUnidirMode has just cleared
    /// it.
    /// </summary>
    protected unsafe void MousePtzWheel(int nDelta)
    {
        int nTiltDirSpeed;
        if (!bUnidirJoystickMode())
        {
            if (m_pLiveViewer->bValid)
            {
                VLVPtzWindowMove(m_pLiveViewer->pLiveViewer, 10, nDelta, 0, 0, 0, 0, 0);
            }
        }
        else
        {
            nTiltDirSpeed = 25;
            if (nDelta < 0)
            {
                nTiltDirSpeed = -25;
            }
            this.JoystickUnidirMode(0, 0, nTiltDirSpeed);
            m_bJoystickPtzMustStop = true;
        }
    }
    protected void EnableJoystick(bool bEnable)
    {
        m_bJoystickEnabled = bEnable;
    }
    protected void JoystickForcePtzMode(int nPtzMode)
    {
        m_nJoystickForcedPtzMode = nPtzMode;
    }
    /// <summary>
    /// Does nothing unless EnableJoystick(true) has been called. Event 0 stops movement, event 1
    /// carries pan, tilt and zoom values, and any other event is ignored.
    /// </summary>
    public unsafe void JoystickCallback(int nEvent, int nParam1, int nParam2, int nParam3)
    {
        if (m_bJoystickEnabled)
        {
            if (nEvent == 0)
            {
                if (m_pLiveViewer->bValid)
                {
                    VLVJoystickPtzStop(m_pLiveViewer->pLiveViewer);
                }
            }
            else if (nEvent == 1)
            {
                if (!bUnidirJoystickMode())
                {
                    if (m_pLiveViewer->bValid)
                    {
                        VLVJoystickPtzMove(m_pLiveViewer->pLiveViewer, nParam1, nParam2, nParam3);
                    }
                }
                else
                {
                    JoystickUnidirMode(nParam1, nParam2, nParam3);
                }
            }
        }
    }

    private unsafe void CVstConfigCamForm_Load(object sender, EventArgs e)
    {
        // The form handle is passed to the joystick wrapper as a native window handle, which is
        // why the joystick is started here on Load, where Handle is read, rather than earlier. The
        // timer then starts at 800 ms.
        int hWnd = (int)this.Handle;
        CVstJoystickWrapper* tPtr = m_pJoystick;
        if (tPtr->bValid)
        {
            VJSStart(tPtr->pJoystick, (NativeWindowHandle*)(void*)hWnd);
        }
        m_pTimer.Interval = 800;
        m_pTimer.Start();
    }
    /// <summary>
    /// Forced modes 2 and 3 turn unidirectional mode on, and 0 and 1 turn it off. Any other value
    /// defers to the camera, and counts as off when the viewer is invalid. m_nJoystickForcedPtzMode
    /// starts at 0, so until JoystickForcePtzMode sets another value, the camera setting is
    /// overridden to off.
    /// </summary>
    private unsafe bool bUnidirJoystickMode()
    {
        CVstLiveViewer* tPtr2;
        bool bRet;
        tPtr2 = m_pLiveViewer;
        if (tPtr2->bValid)
        {
            bRet = VLVGetCameraUnidirectional(tPtr2->pLiveViewer);
        }
        else
        {
            bRet = false;
        }
        int nJoystickForcedPtzMode = m_nJoystickForcedPtzMode;
        if (nJoystickForcedPtzMode == 2 || nJoystickForcedPtzMode == 3)
        {
            bRet = true;
        }
        if (nJoystickForcedPtzMode == 0 || nJoystickForcedPtzMode == 1)
        {
            bRet = false;
        }
        return bRet;
    }
    private void JoystickUnidirMode(int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        // Values with magnitude 2 or less are dead zone and count as 0. If all three axes are in
        // the dead zone, every speed and force value is reset and must-stop is set.
        bool bPanAxisNotZero = (Math.Abs(nPanDirSpeed) > 2);
        bool bTiltAxisNotZero = (Math.Abs(nTiltDirSpeed) > 2);
        bool bZoomAxisNotZero = (Math.Abs(nZoomDirSpeed) > 2);
        if (!bPanAxisNotZero)
        {
            nPanDirSpeed = 0;
        }
        if (!bTiltAxisNotZero)
        {
            nTiltDirSpeed = 0;
        }
        if (!bZoomAxisNotZero)
        {
            nZoomDirSpeed = 0;
        }
        if (!bPanAxisNotZero && !bTiltAxisNotZero && !bZoomAxisNotZero)
        {
            m_nJoystickPtzPanDirSpeed = 0;
            m_nJoystickPtzTiltDirSpeed = 0;
            m_nJoystickPtzZoomDirSpeed = 0;
            m_nJoystickPtzPanDirSpeedForce = 0;
            m_nJoystickPtzTiltDirSpeedForce = 0;
            m_nJoystickPtzZoomDirSpeedForce = 0;
            m_bJoystickPtzMustStop = true;           
        }
        else
        {
            m_bJoystickPtzMustStop = false;
            // Force holds the largest magnitude seen since the axis started moving, and Speed
            // holds the latest value. For example, with force and speed at 10: an input of 30 sets
            // both to 30, then an input of 5 leaves force at 30 and sets speed to 5.
            if (m_nJoystickPtzPanDirSpeedForce == 0 && m_nJoystickPtzPanDirSpeed == 0)
            {
                m_nJoystickPtzPanDirSpeedForce = nPanDirSpeed;
                m_nJoystickPtzPanDirSpeed = nPanDirSpeed;
            }
            else if (m_nJoystickPtzPanDirSpeedForce != 0 && Math.Abs(m_nJoystickPtzPanDirSpeedForce) < Math.Abs(nPanDirSpeed))
            {
                m_nJoystickPtzPanDirSpeedForce = nPanDirSpeed;
            }
            m_nJoystickPtzPanDirSpeed = nPanDirSpeed;
            if (m_nJoystickPtzTiltDirSpeedForce == 0 && m_nJoystickPtzTiltDirSpeed == 0)
            {
                m_nJoystickPtzTiltDirSpeedForce = nTiltDirSpeed;
                m_nJoystickPtzTiltDirSpeed = nTiltDirSpeed;
            }
            else if (m_nJoystickPtzTiltDirSpeedForce != 0 && Math.Abs(m_nJoystickPtzTiltDirSpeedForce) < Math.Abs(nTiltDirSpeed))
            {
                m_nJoystickPtzTiltDirSpeedForce = nTiltDirSpeed;
            }
            m_nJoystickPtzTiltDirSpeed = nTiltDirSpeed;
            // Zoom state changes only while the zoom axis is outside the dead zone. Otherwise it
            // keeps its previous value until every axis returns to the dead zone.
            if (bZoomAxisNotZero)
            {
                if (m_nJoystickPtzZoomDirSpeedForce == 0 && m_nJoystickPtzZoomDirSpeed == 0)
                {
                    m_nJoystickPtzZoomDirSpeedForce = nZoomDirSpeed;
                    m_nJoystickPtzZoomDirSpeed = nZoomDirSpeed;
                }
                else if (m_nJoystickPtzZoomDirSpeedForce != 0 && Math.Abs(m_nJoystickPtzZoomDirSpeedForce) < Math.Abs(nZoomDirSpeed))
                {
                    m_nJoystickPtzZoomDirSpeedForce = nZoomDirSpeed;
                }
                m_nJoystickPtzZoomDirSpeed = nZoomDirSpeed;
            }

            m_bJoystickPtzUnidirMove = true;
        }

    }
    private unsafe void MousePtzUnidirMode(int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        int lx1;
        CVstLiveViewer* tPtr;
        int ly2;
        int lx2;
        int nZoomOffset;
        int s = 5;       
        // Maps speeds of -100 to 100 onto a 640 by 480 grid around the centre (319, 239). Pan is
        // inverted, so pan 50 gives x 160, and tilt 50 gives y 358. The second corner is one pixel
        // further on each axis. Positive zoom widens the box by 150 on every side, and negative
        // zoom changes the command code from 5 to 3.
        lx2 = 319 - nPanDirSpeed * 319 / 100;
        ly2 = nTiltDirSpeed * 239 / 100 + 239;
        int ly1 = ly2 + 1;
        lx1 = lx2 + 1;
        nZoomOffset = 0;
        if (0 < nZoomDirSpeed)
        {
            nZoomOffset = 150;
        }
        else if (nZoomDirSpeed < 0)
        {
            s = 3;
        }
        tPtr = m_pLiveViewer;
        if (tPtr->bValid)
        {
            VLVPtzWindowMove(tPtr->pLiveViewer, s, (lx2 - nZoomOffset), (ly2 - nZoomOffset), (nZoomOffset + lx1), (nZoomOffset + ly1), 640, 480);
        }
    }
    /// <summary>
    /// With disposing true, the return inside try still runs finally, which calls
    /// base.Dispose(true) and skips the second block. Because the form-closed handler also calls
    /// Cleanup, Cleanup can run twice for one form: once on close and again on dispose.
    /// </summary>
    protected override void Dispose(bool b)
    {
        if (b)
        {
            try
            {
                this.DestroyResources();
                return;
            }
            finally
            {
                base.Dispose(true);
            }
        }
        try
        {
            this.FinalizeResources();
        }
        finally
        {
            base.Dispose(false);
        }
    }
}
