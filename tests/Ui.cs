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

        static void Start()
        {
            if (m_thread != null) return;
            var ready = new ManualResetEvent(false);
            m_thread = new Thread(() =>
            {
                m_invoker = new Control();
                m_invoker.CreateControl();
                ready.Set();
                // A control's exception while messages are pumped is written out in a line, and the loop goes on for
                // the next test (the failing test sees it through its own checks).
                Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception.GetType().Name + ": " + e.Exception.Message);
                while (true)
                    try { Application.Run(); } catch (Exception e) { Console.Error.WriteLine(e.GetType().Name + ": " + e.Message); }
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

        // The main client keeps its window, view and camera in its client configuration (bin/client.txt) at each
        // close: each test starts it from the sample again.
        static string SampleClient { get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "client.txt"); } }

        public static void SampleClientConfiguration()
        {
            System.IO.File.Copy(SampleClient, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "client.txt"), true);
        }

        // A client configuration for one test only (a copy of the sample) in a temporary installed path; Drop ends it.
        public static string OwnClientConfiguration()
        {
            string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "client_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(sDir);
            System.IO.File.Copy(SampleClient, System.IO.Path.Combine(sDir, "client.txt"));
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
