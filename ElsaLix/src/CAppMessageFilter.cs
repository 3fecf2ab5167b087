using System;
using System.Windows.Forms;

partial class CAppMessageFilter : IMessageFilter, IDisposable
{
    protected ElsaLix.MainForm m_pMainForm;
    protected Timer Clock;
    protected UInt32 m_nSecretStringTime;
    protected Boolean m_bSecretStringTyped;
    protected UInt32 m_nLastUserInputTime;
    protected unsafe SByte* m_oSecretString;
    
    // <summary>
    // Constructor
    // </summary>

    public unsafe CAppMessageFilter()
    {
        m_nLastUserInputTime = Module1.GetTickCount();
        m_oSecretString = (SByte*)Module1.@new(6);
        m_bSecretStringTyped = false;
        m_nSecretStringTime = 0;
    }


    // <summary>
    // Initialize the message filter and the timer
    // </summary>

    public void Initialize(ElsaLix.MainForm pMainForm)
    {
        m_pMainForm = pMainForm;
        m_nLastUserInputTime = Module1.GetTickCount();

        // The filter sees input messages for the whole application before any control gets them.
        Application.AddMessageFilter(this);

        Clock = new Timer();
        Clock.Interval = 1000;
        Clock.Start();
        Clock.Tick += new EventHandler(this.Timer_Tick);
    }


    // <summary>
    // Delete the message filter and the timer
    // </summary>

    protected virtual unsafe void Dispose(Boolean b)
    {
        if (b)
        {
            Clock.Tick -= new EventHandler(this.Timer_Tick);
            Application.RemoveMessageFilter(this);
            Module1.delete(m_oSecretString);
            m_oSecretString = null;
        }
    }


    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }


    // <summary>
    // Perform auto logoff if no input has been detected for 1 minute
    // Unhide the secret stuff after 5 minutes
    // </summary>

    protected void Timer_Tick(Object sender, EventArgs e)
    {
        UInt32 nTickCount;

        if (sender == Clock)
        {
            nTickCount = Module1.GetTickCount();
            // Unsigned subtraction stays correct when GetTickCount wraps: last 4294967000, now 100
            // gives 396 ms elapsed.
            if (nTickCount - m_nLastUserInputTime >= 60000)
            {
                // Invoke runs the delegate on the form's thread and waits for it to finish.
                m_pMainForm.Invoke(m_pMainForm.AutoLogoffDelegate);
                // Restart the idle window so logoff fires once per idle minute, not on every tick
                // after it.
                m_nLastUserInputTime = nTickCount;
            }

            // 300000 ms is five minutes, measured from the most recent secret string entry.
            if (m_bSecretStringTyped && nTickCount - m_nSecretStringTime >= 300000)
            {
                m_bSecretStringTyped = false;
                m_pMainForm.Invoke(m_pMainForm.HideSecretStuffDelegate);
            }
        }
    }


    // <summary>
    // Called when the secret string is typed; unhide the secret stuff
    // </summary>

    protected void SecretStringTyped()
    {
        m_pMainForm.Invoke(m_pMainForm.SecretStringTypedDelegate);
        m_nSecretStringTime = Module1.GetTickCount();
        // This toggles, so a second entry before the timeout clears the flag and the five-minute
        // hide no longer fires.
        m_bSecretStringTyped = !m_bSecretStringTyped;
    }


    // <summary>
    // Called when the ESC Key is typed; logoff
    // </summary>

    protected void EscKeyTyped()
    {
        m_pMainForm.Invoke(m_pMainForm.EscKeyTypedDelegate);
    }


    // <summary>
    // Called when the mouse wheel is scrolled
    // </summary>

    protected void MouseWheelScrolled(int nDelta)
    {
        m_pMainForm.MouseWheelScrolledDelegate(nDelta);
    }
}
