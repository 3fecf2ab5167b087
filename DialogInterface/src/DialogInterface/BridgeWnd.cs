/*
 * Presents a fixed camera and a PTZ camera, each with a big and a small window: the two big
 * windows share one position and size, and the one brought to front marks the current camera. A
 * click anywhere on a small window selects its camera through SelectCameraInternal, which raises
 * CameraChanged only on a real change. Three flags (PTZ access, enabled mode, test mode) drive
 * cursor and selection-rectangle setup in SetCursorMode and also decide which mouse events from
 * the big windows are re-raised as this control's own events. Mouse-PTZ events from the big PTZ
 * window are passed on without any flag check.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
    public partial class BridgeWnd : UserControl
    {
      /// <summary>
      /// When false, SetCursorMode gives both big windows an arrow cursor with no selection
      /// rectangle, and no event from either big window except the mouse-PTZ ones is forwarded.
      /// </summary>
      private bool m_bEnabledPtz = true;
      /// <summary>
      /// Tracks which big window is in front; SelectCameraInternal compares against it to detect a
      /// change.
      /// </summary>
      private bool m_bCurrentIsFixed = true;
        public BridgeWnd()
        {
            InitializeComponent();
        }

        private void BridgeWnd_Load(object sender, EventArgs e)
        {
          BigWndFixed.Location = new System.Drawing.Point(55, 20);
          BigWndPtz.Location = new System.Drawing.Point(55, 20);
          // Both big windows get the same fitted size at the same location, so the one in front
          // fully covers the other.
          System.Drawing.Size bigWnd = BigWndFixed.GetFittingSize(480, 360);
          BigWndFixed.Size = bigWnd;
          BigWndPtz.Size = bigWnd;

          System.Drawing.Size smallWndFixedSize = SmallWndFixed.Size;
          // The small windows keep their designer height and split the big width between them: a
          // width of 487 gives 243 for fixed and 244 for PTZ, so the pair always spans exactly the
          // big window's width.
          smallWndFixedSize.Width = bigWnd.Width / 2;
          System.Drawing.Size smallWndPtzSize = smallWndFixedSize;
          smallWndPtzSize.Width = bigWnd.Width - smallWndFixedSize.Width;

          SmallWndFixed.Left = BigWndFixed.Left;
          SmallWndFixed.Top = BigWndFixed.Top + BigWndFixed.Height;
          SmallWndFixed.Size = smallWndFixedSize;

          SmallWndPtz.Left = SmallWndFixed.Left + SmallWndFixed.Width;
          SmallWndPtz.Top = SmallWndFixed.Top;
          SmallWndPtz.Size = smallWndPtzSize;

          // The frame is fitted to the big height plus one small height, each dimension reduced by
          // 6 before the call.
          System.Drawing.Size frameSize = videoWndDecoration1.GetFittingSize(bigWnd.Width - 6, bigWnd.Height + smallWndFixedSize.Height - 6);
          videoWndDecoration1.Size = frameSize;

          BigWndFixed.SetFocusRect(false);
          BigWndPtz.SetFocusRect(false);

          BigWndFixed.SelectMouseCursor(GalraRo.VideoTitleBorderWnd.MouseCursorType.IPCAMERAMOUSE);
          BigWndPtz.SelectMouseCursor(GalraRo.VideoTitleBorderWnd.MouseCursorType.PTZCAMERAMOUSE);

          // Forcing the opposite value makes the next call see a change, so the fixed window is
          // brought to front and the focus rectangles are set; passing false keeps CameraChanged
          // from firing during load.
          m_bCurrentIsFixed = false;
          SelectCameraInternal(true, false);

          // Runs after the cursor choices above, so the flag-driven setup overrides them.
          SetCursorMode();
        }

        /// <summary>
        /// Returns with no effect when the requested camera is already current, so repeated clicks
        /// on the same small window neither restack windows nor raise the event again.
        /// </summary>
        private void SelectCameraInternal( bool bFixed, bool bRaiseEventIfChanged )
        {
            bool bChanged = ( bFixed != m_bCurrentIsFixed );

            if( !bChanged )
            {
                return;
            }

            m_bCurrentIsFixed = bFixed;

            if( bFixed )
            {
                BigWndFixed.BringToFront();
                SmallWndFixed.SetFocusRect( true );
                SmallWndPtz.SetFocusRect( false );
            }
            else
            {
                BigWndPtz.BringToFront();
                SmallWndFixed.SetFocusRect( false );
                SmallWndPtz.SetFocusRect( true );
            }

          if( bRaiseEventIfChanged )
          {
              // The first argument is true when the PTZ camera was selected and false for the
              // fixed one; the second is always false here.
              GarneNix.SimpleEventArgs e = new GarneNix.SimpleEventArgs( !bFixed, false );
              OnCameraChanged( e );
          }
        }


      /// <summary>
      /// Border, title, left-click and right-click on a small window all select that window's
      /// camera and raise CameraChanged only if the selection changed.
      /// </summary>
      private void SmallWndFixed_BorderClickEvent(object sender, MouseEventArgs e)
      {
        SelectCameraInternal( true, true );
      }

      private void SmallWndFixed_TitleClickEvent(object sender, MouseEventArgs e)
      {
        SelectCameraInternal( true, true );
      }

      private void SmallWndPtz_BorderClickEvent(object sender, MouseEventArgs e)
      {
        SelectCameraInternal( false, true );
      }

      private void SmallWndPtz_TitleClickEvent(object sender, MouseEventArgs e)
      {
        SelectCameraInternal( false, true );
      }

      private void SmallWndFixed_VideoWndClickEvent( object sender, GarneNix.PositionEventArgs e )
      {
        SelectCameraInternal( true, true );
      }

      private void SmallWndFixed_VideoWndRightClickEvent( object sender, GarneNix.PositionEventArgs e )
      {
        SelectCameraInternal( true, true );
      }
  
      private void SmallWndPtz_VideoWndClickEvent( object sender, GarneNix.PositionEventArgs e )
      {
        SelectCameraInternal( false, true );
      }

      private void SmallWndPtz_VideoWndRightClickEvent( object sender, GarneNix.PositionEventArgs e )
      {
        SelectCameraInternal( false, true );
      }

    /// <summary>
    /// Checks run in order: PTZ access off resets both big windows to arrows and stops; enabled
    /// mode off resets only the fixed window; otherwise test mode picks PTZ-style rectangle and
    /// cursor for the fixed window, else the IP-camera cursor without a rectangle. The PTZ window
    /// is set up only while access is on.
    /// </summary>
    private void SetCursorMode()
    {
      if( m_bEnabledPtz )
      {
        BigWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.PTZCAMERATYPE;
        BigWndPtz.SelectMouseCursor( GalraRo.VideoTitleBorderWnd.MouseCursorType.PTZCAMERAMOUSE );
      }

      if( !m_bEnabledPtz )
      {
        BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
        BigWndFixed.SelectMouseCursor( GalraRo.VideoTitleBorderWnd.MouseCursorType.ARROWMOUSE );

        BigWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
        BigWndPtz.SelectMouseCursor( GalraRo.VideoTitleBorderWnd.MouseCursorType.ARROWMOUSE );
        return;
      }


      // Reached only with PTZ access on, so the big PTZ window keeps the PTZ setup applied above.
      if( !m_bEnabledMode )
      {
        BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
        BigWndFixed.SelectMouseCursor( GalraRo.VideoTitleBorderWnd.MouseCursorType.ARROWMOUSE );
        return;
      }
      
      if( m_bTestMode )
      {
        BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.PTZCAMERATYPE;
        BigWndFixed.SelectMouseCursor( GalraRo.VideoTitleBorderWnd.MouseCursorType.PTZCAMERAMOUSE );
      }
      else
      {
        BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
        BigWndFixed.SelectMouseCursor( GalraRo.VideoTitleBorderWnd.MouseCursorType.IPCAMERAMOUSE );
      }
    }
    /// <summary>
    /// Raw mouse down, move and up are forwarded only outside test mode, while rectangle-done and
    /// right-click on the fixed window require test mode, so the fixed window emits one group or
    /// the other, never both.
    /// </summary>
    private void BigWndFixed_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e)
    {
      if( !m_bTestMode && m_bEnabledMode && m_bEnabledPtz )
      {
        OnFixedWndMouseDown( e );
      }
    }

    private void BigWndFixed_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
    {
      if( !m_bTestMode && m_bEnabledMode && m_bEnabledPtz )
      {
        OnFixedWndMouseMove( e );
      }
    }

    private void BigWndFixed_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
    {
      if( !m_bTestMode && m_bEnabledMode && m_bEnabledPtz )
      {
        OnFixedWndMouseUp( e );
      }
    }

    private void BigWndFixed_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
    {
      if( m_bTestMode && m_bEnabledMode && m_bEnabledPtz )
      {
        OnFixedWndRectDrawn( e );
      }
    }

    /// <summary>
    /// The PTZ window's forwarding depends only on PTZ access, not on test or enabled mode.
    /// </summary>
    private void BigWndPtz_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
    {
      if( m_bEnabledPtz )
      {
        OnPtzWndRectDrawn( e );
      }
    }

    private void BigWndFixed_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
    {
      if( m_bTestMode && m_bEnabledMode && m_bEnabledPtz )
      {
        OnFixedWndRightClick( e );
      }
    }

    private void BigWndPtz_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
    {
      if( m_bEnabledPtz )
      {
        OnPtzWndRightClick( e );
      }
    }

    public event GarneNix.SimpleEventHandler CameraChanged;
    /// <summary>
    /// Each On method raises its event only when it has subscribers and passes this control as
    /// sender, so handlers tell the inner windows apart only by which event fired.
    /// </summary>
    protected virtual void OnCameraChanged( GarneNix.SimpleEventArgs e)
    {
        if (CameraChanged != null)
        {
            CameraChanged(this, e);
        }
    }

    public event GarneNix.PositionEventHandler FixedWndMouseDown;
    protected virtual void OnFixedWndMouseDown( GarneNix.PositionEventArgs e)
    {
        if (FixedWndMouseDown != null)
        {
            FixedWndMouseDown(this, e);
        }
    }

    public event GarneNix.PositionEventHandler FixedWndMouseMove;
    protected virtual void OnFixedWndMouseMove( GarneNix.PositionEventArgs e)
    {
        if (FixedWndMouseMove != null)
        {
            FixedWndMouseMove(this, e);
        }
    }

    public event GarneNix.PositionEventHandler FixedWndMouseUp;
    protected virtual void OnFixedWndMouseUp( GarneNix.PositionEventArgs e)
    {
        if (FixedWndMouseUp != null)
        {
            FixedWndMouseUp(this, e);
        }
    }

    public event GarneNix.PositionEventHandler FixedWndRectDrawn;
    protected virtual void OnFixedWndRectDrawn( GarneNix.PositionEventArgs e)
    {
        if (FixedWndRectDrawn != null)
        {
            FixedWndRectDrawn(this, e);
        }
    }

    public event GarneNix.PositionEventHandler FixedWndRightClick;
    protected virtual void OnFixedWndRightClick( GarneNix.PositionEventArgs e)
    {
        if (FixedWndRightClick != null)
        {
            FixedWndRightClick(this, e);
        }
    }

    public event GarneNix.PositionEventHandler PtzWndRectDrawn;
    protected virtual void OnPtzWndRectDrawn( GarneNix.PositionEventArgs e)
    {
        if (PtzWndRectDrawn != null)
        {
            PtzWndRectDrawn(this, e);
        }
    }

    public event GarneNix.PositionEventHandler PtzWndRightClick;
    protected virtual void OnPtzWndRightClick( GarneNix.PositionEventArgs e)
    {
        if (PtzWndRightClick != null)
        {
            PtzWndRightClick(this, e);
        }
    }

    // Mouse click/wheel for PTZ control
    public event GarneNix.PositionEventHandler MousePtzMoveBegin;
    /// <summary>
    /// Whether these fire depends on the MousePtzMode that EnableMousePtz gives the big PTZ window.
    /// </summary>
    protected virtual void OnMousePtzMoveBegin( GarneNix.PositionEventArgs e)
    {
        if (MousePtzMoveBegin != null)
        {
            MousePtzMoveBegin(this, e);
        }
    }

    public event GarneNix.PositionEventHandler MousePtzMove;
    protected virtual void OnMousePtzMove( GarneNix.PositionEventArgs e)
    {
        if (MousePtzMove != null)
        {
            MousePtzMove(this, e);
        }
    }

    public event GarneNix.PositionEventHandler MousePtzMoveDone;
    protected virtual void OnMousePtzMoveDone( GarneNix.PositionEventArgs e)
    {
        if (MousePtzMoveDone != null)
        {
            MousePtzMoveDone(this, e);
        }
    }

    public event GarneNix.SimpleEventHandler MousePtzWheel;
    protected virtual void OnMousePtzWheel( GarneNix.SimpleEventArgs e)
    {
        if (MousePtzWheel != null)
        {
            MousePtzWheel(this, e);
        }
    }

    // Handles for main application
    public int GetBigFixedWnd()
    {
      // IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle value does not
      // fit in an int.
      return BigWndFixed.GetVideoWnd().ToInt32();
    }

    public int GetBigPtzWnd()
    {
      return BigWndPtz.GetVideoWnd().ToInt32();
    }

    public int GetSmallFixedWnd()
    {
      return SmallWndFixed.GetVideoWnd().ToInt32();
    }

    public int GetSmallPtzWnd()
    {
      return SmallWndPtz.GetVideoWnd().ToInt32();
    }

    /// <summary>
    /// Each setter stores its flag and recomputes the cursor setup, so what the user sees matches
    /// the gating in the mouse handlers.
    /// </summary>
    public void SetTestMode( bool bTestMode )
    {
        m_bTestMode = bTestMode;
        SetCursorMode();
    }

    public void SetEnabledMode(bool bEnabledMode)
    {
        m_bEnabledMode = bEnabledMode;
        SetCursorMode();
    }

    /// <summary>
    /// Big and small windows of the same camera get the same name so both views of it stay labelled
    /// alike.
    /// </summary>
    public void SetCameraNames( System.String sFixed, System.String sPtz )
    {
      SmallWndFixed.CameraName = sFixed;
      SmallWndPtz.CameraName = sPtz;
      
      BigWndFixed.CameraName = sFixed;
      BigWndPtz.CameraName = sPtz;
    }

    public void EnablePtzAccess( bool bEnable )
    {
      m_bEnabledPtz = bEnable;
      SetCursorMode();
    }

    /// <summary>
    /// Both start false, so until SetEnabledMode(true) the big fixed window shows an arrow cursor
    /// and forwards none of its events.
    /// </summary>
    private bool m_bTestMode = false;
    private bool m_bEnabledMode = false;
  
    // Click/wheel for mouse ptz camera control

    public void EnableMousePtz( int nEnable )
    {
      // The fixed window is always held at mode 0, matching its designer value; only the PTZ
      // window takes the caller's value.
      BigWndFixed.MousePtzMode = 0;
      BigWndPtz.MousePtzMode = nEnable;      
    }

    /// <summary>
    /// These four handlers pass mouse-PTZ events straight on with the same arguments.
    /// </summary>
    private void BigWndPtz_MousePtzBeginEvent(object sender, GarneNix.PositionEventArgs e)
    {
      OnMousePtzMoveBegin( e );
    }

    private void BigWndPtz_MousePtzMoveEvent(object sender, GarneNix.PositionEventArgs e)
    {
      OnMousePtzMove( e );
    }

    private void BigWndPtz_MousePtzDoneEvent(object sender, GarneNix.PositionEventArgs e)
    {
       OnMousePtzMoveDone( e );
    }

    private void BigWndPtz_MousePtzWheelEvent(object sender, GarneNix.SimpleEventArgs e)
    {
      OnMousePtzWheel( e );
    }

    }
}
