/*
 * Switches a WinForms form into a borderless window that covers the primary screen, then back to
 * the border style and geometry it had before. Update saves the form's border style and bounds
 * into one of two slots, one for the normal state and one for the maximized state. EnterFullScreen
 * calls Update just before it sets the fullscreen flag, so the saved values describe the window as
 * it was before fullscreen. LeaveFullScreen reapplies the slot that matches the window state
 * recorded on entry. The flag makes repeated enter or leave calls do nothing and keeps the saved
 * slots fixed while fullscreen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal partial class CFormPositionManager
{
    /// <summary>
    /// Win32 GetSystemMetrics indexes for the primary screen's width and height and for the default
    /// size of a maximized top-level window; SWP_SHOWWINDOW makes SetWindowPos show the window.
    /// </summary>
    private const int SM_CXSCREEN = 0;
    private const int SM_CYSCREEN = 1;
    private const int SM_CXMAXIMIZED = 61;
    private const int SM_CYMAXIMIZED = 62;
    private const uint SWP_SHOWWINDOW = 0x0040;

    /// <summary>
    /// True between EnterFullScreen and LeaveFullScreen; while it is set, Update leaves the saved
    /// geometry untouched.
    /// </summary>
    protected bool m_bFullscreen;
    /// <summary>
    /// Window state captured on entry; it decides which saved slot LeaveFullScreen restores.
    /// </summary>
    protected FormWindowState m_nWinStateBefore;
    protected FormBorderStyle m_nBrdStyleNormal;
    protected System.Drawing.Rectangle m_nBoundsNormal;
    protected int m_nLeftNormal;
    protected int m_nTopNormal;
    protected int m_nWidthNormal;
    protected int m_nHeightNormal;
    protected FormBorderStyle m_nBrdStyleMaximized;
    protected System.Drawing.Rectangle m_nBoundsMaximized;

    public CFormPositionManager()
    {
        m_bFullscreen = false;
        m_nWinStateBefore = FormWindowState.Normal;
    }

    public unsafe void EnterFullScreen(Form oForm)
    {
        if (m_bFullscreen)
              return;

        // Must run before the flag is set, because Update returns early once the form is
        // fullscreen.
        Update(oForm);

        m_bFullscreen = true;
        m_nWinStateBefore = oForm.WindowState;

        // The frame is removed first, so the form is already borderless when it is maximized and
        // stretched.
        oForm.FormBorderStyle = FormBorderStyle.None;

        if (oForm.WindowState != FormWindowState.Maximized)
              oForm.WindowState = FormWindowState.Maximized;

        Rectangle rect = Screen.PrimaryScreen.Bounds;

        // The maximized form is stretched to the primary screen's full bounds, and
        // SetWinFullScreen then repeats this through SetWindowPos using the system's screen
        // metrics.
        oForm.Bounds = rect;

        IntPtr hWnd = oForm.Handle;

   
        SetWinFullScreen((WindowHandle*)hWnd.ToPointer());
        
    }
    
    public unsafe void LeaveFullScreen(Form oForm)
    {
        if (!m_bFullscreen)
              return;

        // Only the Maximized and Normal entry states restore anything; if the form was Minimized
        // on entry, only the flag is cleared.
        if (m_nWinStateBefore == FormWindowState.Maximized)
        {
            oForm.Bounds = m_nBoundsMaximized;
            oForm.FormBorderStyle = m_nBrdStyleMaximized;
            // The saved normal position and size are written before the state returns to
            // Maximized; SetWindowPos then places the window at 0,0 with the system's default
            // maximized width and height.
            oForm.Left = m_nLeftNormal;
            oForm.Top = m_nTopNormal;
            oForm.Width = m_nWidthNormal;
            oForm.Height = m_nHeightNormal;
            oForm.WindowState = m_nWinStateBefore;

            IntPtr hWnd = oForm.Handle;

           
            Module1.SetWindowPos
                    (
                        (WindowHandle*)hWnd.ToPointer(),
                        null,
                        0,
                        0,
                        Module1.GetSystemMetrics(SM_CXMAXIMIZED),
                        Module1.GetSystemMetrics(SM_CYMAXIMIZED),
                        SWP_SHOWWINDOW
                    );
        }
        else if (m_nWinStateBefore == FormWindowState.Normal)
        {
            oForm.FormBorderStyle = m_nBrdStyleNormal;
            oForm.Bounds = m_nBoundsNormal;
            oForm.Left = m_nLeftNormal;
            oForm.Top = m_nTopNormal;
            oForm.Width = m_nWidthNormal;
            oForm.Height = m_nHeightNormal;
            oForm.WindowState = m_nWinStateBefore;
        }
        
        m_bFullscreen = false;
    }

    /// <summary>
    /// Records geometry only for the Maximized or Normal state, each into its own slot; a Minimized
    /// form records nothing.
    /// </summary>
    public void Update( Form oForm )
    {
        if (m_bFullscreen)
              return;
        
        if (oForm.WindowState == FormWindowState.Maximized)
        {
            m_nBrdStyleMaximized = oForm.FormBorderStyle;

            System.Drawing.Rectangle rrect = oForm.Bounds;

             m_nBoundsMaximized = rrect;

        }
        else if (oForm.WindowState == FormWindowState.Normal)
        {
            m_nBrdStyleNormal = oForm.FormBorderStyle;

           System.Drawing.Rectangle nrect = oForm.Bounds;

           m_nBoundsNormal = nrect;

            m_nLeftNormal = oForm.Left;
            m_nTopNormal = oForm.Top;
            m_nWidthNormal = oForm.Width;
            m_nHeightNormal = oForm.Height;
        }         
    }
    /// <summary>
    /// Passes zeroed left and top by reference to the four-argument overload and ignores whatever
    /// it writes back.
    /// </summary>
    public unsafe void RestoreWindowPositionning(Form oForm, CConfigSystemBase* pConfigSystemBase)
    {
        int nLeft = 0;
        int nTop = 0;

        RestoreWindowPositionning(oForm, pConfigSystemBase, ref nLeft, ref nTop);
    }

    protected static int ScreenX()
    {
        int n = Module1.GetSystemMetrics(SM_CXSCREEN);

        return n;
    }

    protected static int ScreenY()
    {
        int n = Module1.GetSystemMetrics(SM_CYSCREEN);

        return n;
    }

    /// <summary>
    /// Puts the window at the origin, sized to the primary screen's width and height, with null as
    /// the insert-after handle.
    /// </summary>
    protected static unsafe void SetWinFullScreen(WindowHandle *hwnd)
    {
        Module1.SetWindowPos(hwnd, null, 0, 0, ScreenX(), ScreenY(), SWP_SHOWWINDOW);
    }
}
