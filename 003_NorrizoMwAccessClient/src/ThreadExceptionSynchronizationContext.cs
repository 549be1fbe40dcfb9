using System;
using System.Threading;
using System.Windows.Forms;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The UI thread's synchronization context: a callback posted to the UI thread runs there
    /// through a control of that thread, and one that throws (the end of an async void handler)
    /// has its exception given to Application.ThreadException, as .NET's WinForms does; Mono's own
    /// context would drop it (and posts to the first thread that used WinForms in the process).
    /// Made on the UI thread.
    /// </summary>
    public class ThreadExceptionSynchronizationContext : SynchronizationContext
    {
        private readonly Control uiThreadControl;

        public ThreadExceptionSynchronizationContext()
        {
            uiThreadControl = new Control();
            uiThreadControl.CreateControl();
        }

        private ThreadExceptionSynchronizationContext(Control uiThreadControl)
        {
            this.uiThreadControl = uiThreadControl;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            uiThreadControl.BeginInvoke(new Action(() =>
            {
                try
                {
                    d(state);
                }
                catch (Exception exception)
                {
                    Application.OnThreadException(exception);
                }
            }));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (uiThreadControl.InvokeRequired)
                uiThreadControl.Invoke(d, state);
            else
                d(state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return new ThreadExceptionSynchronizationContext(uiThreadControl);
        }
    }
}
