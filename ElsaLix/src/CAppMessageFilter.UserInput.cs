using System;
using System.Windows.Forms;

partial class CAppMessageFilter
{
    private const int WM_KEYDOWN     = 0x0100;
    private const int WM_MOUSEFIRST  = 0x0200;
    private const int WM_MOUSEWHEEL  = 0x020A;
    private const int WM_MOUSELAST   = 0x020D;

    // <summary>
    // Watch the user input of the whole application: any key or mouse message restarts the idle
    // time, ESC leaves full screen, the wheel zooms
    // </summary>

    public unsafe bool PreFilterMessage(ref Message m)
    {
        if ((m.Msg >= WM_KEYDOWN && m.Msg <= 0x0109) || (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST))
            m_nLastUserInputTime = Module1.GetTickCount();

        if (m.Msg == WM_KEYDOWN && (int)m.WParam == (int)Keys.Escape)
            EscKeyTyped();

        if (m.Msg == WM_MOUSEWHEEL)
            MouseWheelScrolled((short)((int)m.WParam >> 16));

        // The secret string is hidden in the project and not held here, so the secret section stays closed.
        return false;
    }
}
