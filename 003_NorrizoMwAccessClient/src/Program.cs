/*
 * Starts the client by setting the default culture, carrying user settings over once, configuring
 * log4net, registering the skin and global exception handling, and setting the proxy. It then runs
 * a message loop over a login form. A nested ApplicationContext swaps the login form for a main
 * form built from the login's server, session and data, and it ends the loop when the relevant
 * form closes.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using Norrizo.MwAccess.Client.Error;
using Norrizo.MwAccess.Client.Properties;
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Norrizo.MwAccess.Client
{
    public static class Program
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        [STAThread]
        public static void Main()
        {
            try
            {
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;

                // An empty marker means these user settings have not been upgraded yet. Upgrade
                // pulls values from the previous settings version, and the timestamped marker
                // stops the upgrade from running on later starts.
                if (String.IsNullOrEmpty(Settings.Default.SettingsVersionUpdated))
                {
                    Settings.Default.Upgrade();
                    Settings.Default.SettingsVersionUpdated = $"Updgraded the {DateTime.Now.ToString()}";
                    Settings.Default.Save();
                }


                log4net.Config.XmlConfigurator.Configure();
                log.Info("");
                log.Info($"Start MwAccess client");
                log.Info("");
                log.Info($"{Assembly.GetCallingAssembly().GetName().Name}, version {Assembly.GetCallingAssembly().GetName().Version?.ToString()}");
                log.Info($"{Assembly.GetExecutingAssembly().GetName().Name}, version {typeof(Program).Assembly.GetName().Version?.ToString()}");
                log.Info($"Command Line: {Environment.CommandLine}");

                // Reset here at start and again in the catch below, so a failed run does not leave
                // the logged flag set.
                Settings.Default.IsLogged = false;

                // Visual styles and SetCompatibleTextRenderingDefault must be set before any form
                // exists, because Windows Forms rejects the latter once a window has been created.
                // The UTS skin name resolves only because the assembly holding SkinUTS is
                // registered first.
                Application.EnableVisualStyles();
                SkinManager.EnableFormSkins(); // controls forms (2003 Office for instance)
                SkinManager.Default.RegisterAssembly(typeof(SkinUTS).Assembly); // controls UserSkins
                UserLookAndFeel.Default.SkinName = "UTS"; // controls UserSkins
                Application.SetCompatibleTextRenderingDefault(false);

                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                // An exception ending an async void handler (login, menus) reaches the handler
                // above through the UI context also under Mono, whose own context drops it.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                // With AutoInstall off, Windows Forms does not replace this context with its own
                // when the first control is created.
                SynchronizationContext.SetSynchronizationContext(new ThreadExceptionSynchronizationContext());

                ConfigurationForm.InitProxy();

                Application.Run(new TwoFormApplicationContext(new LoginForm()));
            }
            catch (Exception ex)
            {
                // Handles exceptions thrown during startup or escaping Application.Run; UI-thread
                // exceptions during the loop go to Application_ThreadException instead.
                Settings.Default.IsLogged = false;
                log.Info(ex.ToString());
                MarkitError.Show(ex);
            }
        }

        /// <summary>
        /// Logs each UI-thread exception and shows it unless the process is shutting down. The
        /// empty catch keeps a failure in logging or in the dialog from throwing out of the
        /// handler.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                log.Error(e.Exception.ToString());

                if (!Environment.HasShutdownStarted)
                {
                    MarkitError.Show(e.Exception);
                }
            }
            catch { }
        }
        class TwoFormApplicationContext : ApplicationContext
        {
            public TwoFormApplicationContext(LoginForm loginForm)
            {
                MainForm = loginForm;

                loginForm.FormClosed += (c, d) =>
                {
                    // When the login form reports that the main form may not be shown, the whole
                    // application ends here.
                    if (!loginForm.CanTheMainFormBeDisplayed)
                    {
                        ExitThread();
                        return;
                    }

                    var mainForm = new MainForm(loginForm.MwAccessServer,
                                                loginForm.ClientSession,
                                                loginForm.TraderActivity_EQDataSet,
                                                loginForm.BrokerActivityDataSet,
                                                loginForm.LegalEntityAgreementDataSet,
                                                loginForm.TradeSet_EQDataSet,
                                                loginForm.InterestLegRateDataSet,
                                                loginForm.UnderlyingTypedDataSets,
                                                loginForm.ActiveTradePackages,
                                                loginForm.ActiveTradeSetPackages,
                                                loginForm.ActiveTradesDirectoryInfo,
                                                loginForm.ActiveTradeSetsDirectoryInfo,
                                                loginForm.DataStoragesDirectoryInfo);

                    // MainForm is reassigned inside the login's FormClosed handler, so the context
                    // tracks the new form before the login form is gone and the loop keeps
                    // running. Closing the main form then ends the loop.
                    MainForm = mainForm;
                    mainForm.FormClosed += (f, l) =>
                    {
                        ExitThread();
                        return;
                    };
                    mainForm.Show();
                };

                loginForm.Show();
            }
        }
    }
}
