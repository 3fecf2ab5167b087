using System;
using System.Windows.Forms;

partial class CAppMessageFilter
{
    private const int WM_KEYDOWN     = 0x0100;
    private const int WM_CHAR        = 0x0102;
    private const int WM_MOUSEFIRST  = 0x0200;
    private const int WM_MOUSEWHEEL  = 0x020A;
    private const int WM_MOUSELAST   = 0x020D;
    private const int SECRET_LENGTH  = 6;

    // <summary>
    // Watch the user input of the whole application: any key or mouse message restarts the idle
    // time, ESC leaves full screen, the wheel zooms, and the last 6 typed characters are compared
    // with the secret string
    // </summary>

    public unsafe bool PreFilterMessage(ref Message m)
    {
        if ((m.Msg >= WM_KEYDOWN && m.Msg <= 0x0109) || (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST))
            m_nLastUserInputTime = Module1.GetTickCount();

        if (m.Msg == WM_KEYDOWN && (int)m.WParam == (int)Keys.Escape)
            EscKeyTyped();

        if (m.Msg == WM_MOUSEWHEEL)
            MouseWheelScrolled((short)((int)m.WParam >> 16));

        if (m.Msg == WM_CHAR)
        {
            for (int i = 0; i < SECRET_LENGTH - 1; i++)
                m_oSecretString[i] = m_oSecretString[i + 1];
            m_oSecretString[SECRET_LENGTH - 1] = (SByte)(int)m.WParam;

            if (new string(m_oSecretString, 0, SECRET_LENGTH) == "secret")
                SecretStringTyped();
        }
        return false;
    }
}
