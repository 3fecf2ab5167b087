using System;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    // Runs test code on one long-lived UI thread with a message loop: WinForms under Mono wants every control
    // created and used on the same thread, and BeginInvoke/Invoke posts must be pumped.
    public static class Ui
    {
        static Thread m_thread;
        static Control m_invoker;
        static Exception m_failure;     // a control's exception while messages were pumped, for the running test

        static void Start()
        {
            if (m_thread != null) return;
            var ready = new ManualResetEvent(false);
            m_thread = new Thread(() =>
            {
                m_invoker = new Control();
                m_invoker.CreateControl();
                ready.Set();
                // A control's exception while messages are pumped is kept for the running test, which its next Run
                // fails, and the loop goes on for the next test.
                Application.ThreadException += (s, e) => m_failure = e.Exception;
                while (true)
                    try { Application.Run(); } catch (Exception e) { m_failure = e; }
            });
            m_thread.IsBackground = true;
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.Start();
            ready.WaitOne();
        }

        public static void Run(Action action)
        {
            lock (typeof(Ui)) Start();
            Exception failure = null;
            m_invoker.Invoke((MethodInvoker)delegate
            {
                try { action(); } catch (Exception e) { failure = e; }
                failure = failure ?? m_failure;
                m_failure = null;
            });
            if (failure != null)
                throw new Exception(failure.GetType().Name + ": " + failure.Message, failure);
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        // The main client keeps its window, view and camera in its client configuration at each close: each test
        // starts it from a fresh copy of the sample in the test run's own installed path (bin/client.txt stays as
        // built), unless the test has a configuration of its own.
        static string SampleClient { get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "client.txt"); } }
        static readonly string m_sSampleDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "client_" + Guid.NewGuid().ToString("N"));

        public static void SampleClientConfiguration()
        {
            string sDir = Environment.GetEnvironmentVariable("STUB_INSTALLED_PATH");
            if (sDir == null || sDir == m_sSampleDir) Fresh(m_sSampleDir);
        }

        // A client configuration for one test only (a copy of the sample) in a temporary installed path; Drop ends it.
        public static string OwnClientConfiguration()
        {
            return Fresh(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "client_" + Guid.NewGuid().ToString("N")));
        }

        static string Fresh(string sDir)
        {
            System.IO.Directory.CreateDirectory(sDir);
            System.IO.File.Copy(SampleClient, System.IO.Path.Combine(sDir, "client.txt"), true);
            Environment.SetEnvironmentVariable("STUB_INSTALLED_PATH", sDir);
            return sDir;
        }

        public static void DropOwnClientConfiguration(string sDir)
        {
            Environment.SetEnvironmentVariable("STUB_INSTALLED_PATH", null);
            System.IO.Directory.Delete(sDir, true);
        }

        // Lets queued messages (BeginInvoke posts, paint, timers) run; call from inside Run.
        public static void Pump(int milliseconds = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        // Waits on the test thread (outside Run) until the condition, checked on the UI thread, holds.
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (Run(condition)) return true;
                Thread.Sleep(20);
            }
            return false;
        }
    }
}
