using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.Client.Properties;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// Runs the client as its Main does (Program.Main on an STA thread with its own message loop)
    /// under the tests' Xvfb display, and reaches its windows through Application.OpenForms, each
    /// touched on its own UI thread. The server is chosen through the user setting the login reads.
    /// Every client of the test run uses the same UI thread, one after the other, as Mono's WinForms
    /// posts the continuations of the whole process to the thread that first used it.
    /// </summary>
    internal sealed class ClientUnderXvfb : IDisposable
    {
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();
        private static readonly Thread uiThread = startUiThread();
        private readonly ManualResetEvent ended = new ManualResetEvent(false);

        private static Thread startUiThread()
        {
            Thread thread = new Thread(() => { foreach (Action action in uiWork.GetConsumingEnumerable()) action(); }) { IsBackground = true, Name = "client UI" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public ClientUnderXvfb(string serverName)
        {
            Settings.Default.SettingsVersionUpdated = "tests";
            Settings.Default.EnvironmentServerName = serverName;
            Settings.Default.LoginLastUsername = null;
            Settings.Default.LoginLastPassword = null;
            uiWork.Add(() =>
            {
                try
                {
                    Program.Main();
                }
                finally
                {
                    ended.Set();
                }
            });
        }

        public static Form FindOpenForm(string typeName)
        {
            try
            {
                return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && !f.IsDisposed);
            }
            catch (InvalidOperationException)
            {
                // The collection changed while it was read: the next poll reads it again.
                return null;
            }
        }

        public static T WaitFor<T>(Func<T> probe, int seconds = 60) where T : class
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end)
            {
                T found = probe();
                if (found != null)
                    return found;
                Thread.Sleep(100);
            }
            return null;
        }

        public static Form WaitForForm(string typeName, int seconds = 60)
        {
            return WaitFor(() => FindOpenForm(typeName), seconds);
        }

        public static TResult OnUi<TResult>(Control control, Func<TResult> action)
        {
            return (TResult)control.Invoke(action);
        }

        public static void OnUi(Control control, Action action)
        {
            control.Invoke(action);
        }

        public static Control Find(Form form, string controlName)
        {
            return form.Controls.Find(controlName, true).Single();
        }

        /// <summary>
        /// Types the login and password in the login window, once its version check has enabled
        /// the Connect button, and presses it.
        /// </summary>
        public static void SignIn(Form loginForm, string login, string password)
        {
            Control connect = Find(loginForm, "simpleButton_Connect");
            WaitFor(() => OnUi(loginForm, () => connect.Enabled) ? connect : null, 30);
            OnUi(loginForm, () =>
            {
                Find(loginForm, "textEdit_BrokerCode").Text = login;
                Find(loginForm, "textEdit_Password").Text = password;
                ((Button)connect).PerformClick();
            });
        }

        public bool HasEnded(int seconds)
        {
            return ended.WaitOne(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>
        /// Closes what the test left open, so that Main returns.
        /// </summary>
        public void Dispose()
        {
            foreach (string typeName in new[] { "MarkitError", "MainForm", "LoginForm" })
            {
                Form form = FindOpenForm(typeName);
                if (form != null && form.IsHandleCreated)
                    OnUi(form, () => form.Close());
            }
            ended.WaitOne(TimeSpan.FromSeconds(20));
        }
    }
}
