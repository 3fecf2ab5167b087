using System;
using System.Drawing;
using System.Windows.Forms;

// Window position kept in the program's configuration through Module1.ConfigRead/WriteLastWindowPosition
// (the virtual calls of CConfigSystemBase: client configuration in ElsaLix, CMS configuration in VeldeLia)
// (window state 0 normal, 1 maximized; the normal bounds; the view mode and the selected camera).
internal partial class CFormPositionManager
{
    public unsafe void SaveWindowPositionning(Form oForm, CConfigSystemBase* pConfigSystemBase, int nViewMode, int nCamIdx)
    {
        Update(oForm);

        tagRECT rect;
        rect.left = m_nLeftNormal;
        rect.top = m_nTopNormal;
        rect.right = m_nLeftNormal + m_nWidthNormal;
        rect.bottom = m_nTopNormal + m_nHeightNormal;
        int nWindowState = (m_bFullscreen ? m_nWinStateBefore : oForm.WindowState) == FormWindowState.Maximized ? 1 : 0;

        Module1.ConfigWriteLastWindowPosition(pConfigSystemBase, nWindowState, &rect, nViewMode, nCamIdx);
    }

    public unsafe void RestoreWindowPositionning(Form oForm, CConfigSystemBase* pConfigSystemBase, ref int nViewMode, ref int nCamIdx)
    {
        int nWindowState = 0, nSplitMode = nViewMode, nSelectedCam = nCamIdx;
        tagRECT rect;

        if (!Module1.ConfigReadLastWindowPosition(pConfigSystemBase, &nWindowState, &rect, &nSplitMode, &nSelectedCam))
            return;

        // A rectangle that is empty or off every screen keeps the form where it is.
        Rectangle bounds = Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
        if (bounds.Width > 0 && bounds.Height > 0 && Screen.PrimaryScreen.Bounds.IntersectsWith(bounds))
        {
            oForm.StartPosition = FormStartPosition.Manual;
            oForm.Bounds = bounds;
        }
        if (nWindowState == 1)
            oForm.WindowState = FormWindowState.Maximized;

        nViewMode = nSplitMode;
        nCamIdx = nSelectedCam;
        Update(oForm);
    }
}
