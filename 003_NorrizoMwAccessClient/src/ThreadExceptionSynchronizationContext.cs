using System;
using System.Threading;
using System.Windows.Forms;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The UI thread's synchronization context (WinForms' own, wrapped): a callback posted to the
    /// UI thread that throws (the end of an async void handler) has its exception given to
    /// Application.ThreadException, as .NET's WinForms does; Mono's would drop it.
    /// </summary>
    public class ThreadExceptionSynchronizationContext : SynchronizationContext
    {
        private readonly SynchronizationContext uiSynchronizationContext;

        public ThreadExceptionSynchronizationContext(SynchronizationContext uiSynchronizationContext)
        {
            this.uiSynchronizationContext = uiSynchronizationContext;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            uiSynchronizationContext.Post(s =>
            {
                try
                {
                    d(s);
                }
                catch (Exception exception)
                {
                    Application.OnThreadException(exception);
                }
            }, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            uiSynchronizationContext.Send(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return new ThreadExceptionSynchronizationContext(uiSynchronizationContext.CreateCopy());
        }
    }
}
