using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.Client.Properties;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// Runs the client as its Main does (Program.Main on an STA thread with its own message loop)
    /// under the tests' Xvfb display, and reaches its windows through Application.OpenForms, each
    /// touched on its UI thread. The server is chosen through the user setting the login reads.
    /// WinForms under Mono keeps process-wide state (the exception event, text layout caches): one
    /// client per test process, as one per process when it is run.
    /// </summary>
    public sealed class ClientDriver
    {
        private readonly ManualResetEvent ended = new ManualResetEvent(false);

        public void Start(string serverName)
        {
            // Each client starts as on a computer where it never ran: no reference data of an earlier seed cached.
            ConfigurationForm.DeleteLocalData();
            Settings.Default.SettingsVersionUpdated = "tests";
            Settings.Default.EnvironmentServerName = serverName;
            Settings.Default.LoginLastUsername = null;
            Settings.Default.LoginLastPassword = null;
            Thread uiThread = new Thread(() =>
            {
                try
                {
                    Program.Main();
                }
                finally
                {
                    ended.Set();
                }
            }) { IsBackground = true, Name = "client UI" };
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
        }

        private static Form findOpenForm(string typeName)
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

        /// <summary>
        /// The open window of that type once its handle exists (null if none within the time).
        /// </summary>
        public Form WaitForForm(string typeName, int seconds)
        {
            return waitForForm(typeName, seconds);
        }

        private static Form waitForForm(string typeName, int seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end)
            {
                Form form = findOpenForm(typeName);
                // Mono's WinForms marks the creating thread after the handle: until then Invoke runs on the caller.
                if (form != null && form.IsHandleCreated && form.InvokeRequired)
                    return form;
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// The control of that name in the window.
        /// </summary>
        public static T Find<T>(Form form, string controlName) where T : Control
        {
            return (T)form.Controls.Find(controlName, true).Single();
        }

        /// <summary>
        /// The status of the participants window once it tells of a reload (waits up to 60 s).
        /// </summary>
        public static string ReloadedStatus(Form form)
        {
            LabelControl status = Find<LabelControl>(form, "labelControl_Status");
            DateTime end = DateTime.UtcNow.AddSeconds(60);
            while (DateTime.UtcNow < end && !OnUi(form, () => status.Text).Contains("reloaded"))
                Thread.Sleep(200);
            return OnUi(form, () => status.Text);
        }

        /// <summary>
        /// The trade the main window shows.
        /// </summary>
        public TradeManager FocusedTrade()
        {
            return OnUi(MainWindow, () => Field<TradeManager>("focusedTradeManager"));
        }

        /// <summary>
        /// The main window (null when it is not open).
        /// </summary>
        public MainForm MainWindow
        {
            get { return (MainForm)findOpenForm("MainForm"); }
        }

        /// <summary>
        /// Runs the function on the UI thread of the window and gives its result.
        /// </summary>
        public static T OnUi<T>(Control window, Func<T> function)
        {
            return (T)window.Invoke(function);
        }

        /// <summary>
        /// A field of the main window (its controls and ribbon items are the designer's private fields).
        /// </summary>
        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(MainWindow);
        }

        /// <summary>
        /// Clicks a ribbon item of the main window as the user does (one that a ribbon group links, or a menu or
        /// drop-down that it links), waiting for its handler only until it returns or opens a modal dialog; false when
        /// the item is disabled. The handler's exception, which Mono's BeginInvoke drops, fails the test.
        /// </summary>
        public bool Click(string barItemName)
        {
            MainForm mainForm = MainWindow;
            BarItem item = Field<BarItem>(barItemName);
            Assert.True(OnUi(mainForm, () => Field<RibbonControl>("toolbar").Pages.SelectMany(p => p.Groups).Where(g => g.Visible).SelectMany(g => g.ItemLinks).SelectMany(l => linked(l.Item)).Contains(item)), barItemName + " is not on the ribbon.");
            if (!OnUi(mainForm, () => item.Enabled))
                return false;
            Exception thrown = null;
            mainForm.BeginInvoke(new Action(() => { try { item.PerformClick(); } catch (Exception exception) { thrown = exception; } }));
            mainForm.BeginInvoke(new Action(() => { })).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60));
            if (thrown != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(thrown).Throw();
            return true;
        }

        /// <summary>The item and those that its menu or drop-down links.</summary>
        private static IEnumerable<BarItem> linked(BarItem item)
        {
            IEnumerable<LinkPersistInfo> links = item is BarSubItem menu ? menu.LinksPersistInfo : (item as BarButtonItem)?.DropDownControl?.ItemLinks;
            return new[] { item }.Concat(links?.SelectMany(l => linked(l.Item)) ?? new BarItem[0]);
        }

        /// <summary>
        /// Waits until the condition, read on the UI thread of the main window, holds.
        /// </summary>
        public bool WaitUntil(Func<MainForm, bool> condition, int seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end)
            {
                MainForm mainForm = MainWindow;
                if (mainForm != null && OnUi(mainForm, () => condition(mainForm)))
                    return true;
                Thread.Sleep(200);
            }
            return false;
        }

        /// <summary>
        /// Answers the message box that the client shows (its text; null if none shows within the time).
        /// </summary>
        public string AnswerMessageBox(DialogResult answer, int seconds)
        {
            Form messageBox = waitForForm("MessageBoxForm", seconds);
            if (messageBox == null)
                return null;
            return OnUi(messageBox, () =>
            {
                string text = (string)messageBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(messageBox);
                messageBox.DialogResult = answer;
                return text;
            });
        }

        public bool IsOpen(string formTypeName)
        {
            return findOpenForm(formTypeName) != null;
        }

        /// <summary>
        /// Types the login and password in the login window, once its version check has enabled
        /// the Connect button, and presses it. False without a login window.
        /// </summary>
        public bool SignIn(string login, string password)
        {
            Form loginForm = waitForForm("LoginForm", 60);
            if (loginForm == null)
                return false;
            Control connect = Find<Control>(loginForm, "simpleButton_Connect");
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!(bool)loginForm.Invoke(new Func<bool>(() => connect.Enabled)) && DateTime.UtcNow < end)
                Thread.Sleep(100);
            loginForm.Invoke(new Action(() =>
            {
                Find<Control>(loginForm, "textEdit_BrokerCode").Text = login;
                Find<Control>(loginForm, "textEdit_Password").Text = password;
                ((Button)connect).PerformClick();
            }));
            return true;
        }

        /// <summary>
        /// The message of the error dialog once it shows (null if none within the time), which is
        /// then closed.
        /// </summary>
        public string WaitForErrorAndClose(int seconds)
        {
            MarkitError markitError = (MarkitError)waitForForm("MarkitError", seconds);
            if (markitError == null)
                return null;
            return (string)markitError.Invoke(new Func<string>(() =>
            {
                string message = markitError.ErrorMessage;
                markitError.Close();
                return message;
            }));
        }

        /// <summary>
        /// The broker trade ids of the trade list, the ids of the trade set list and the number of
        /// rows the trade grid shows, once the main window is open (null if it doesn't open).
        /// </summary>
        public string[][] WaitForMainWindowLists(int seconds)
        {
            MainForm mainForm = (MainForm)waitForForm("MainForm", seconds);
            if (mainForm == null)
                return null;
            return (string[][])mainForm.Invoke(new Func<string[][]>(() => new[]
            {
                mainForm.TradeListTableManager.DataTable.Rows.Cast<DataRow>().Select(r => r[TradeListTableManager.ColumnName_BrokerTradeId] as string).ToArray(),
                mainForm.TradeSetListTableManager.DataTable.Rows.Cast<DataRow>().Select(r => r[TradeSetListTableManager.ColumnName_BrokerSpecificIntradayTradeSetId] as string).ToArray(),
                new[] { ((DataView)((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find<Control>(mainForm, "gridControl_TradeList")).MainView).DataSource).Count.ToString() },
            }));
        }

        /// <summary>
        /// Closes the main window; true when the client then ends (Main returns).
        /// </summary>
        public bool CloseMainWindowAndWaitForTheEnd(int seconds)
        {
            Form mainForm = findOpenForm("MainForm");
            if (mainForm == null)
                return false;
            mainForm.Invoke(new Action(() => mainForm.Close()));
            return ended.WaitOne(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>
        /// Closes what the test left open (dialogs first), so that Main returns.
        /// </summary>
        public void CloseAll()
        {
            // One reading of the open windows before any closes: a window closing on the UI thread while they are read
            // from here changes the collection, and a main window missed then was never closed.
            Form[] forms = null;
            for (int i = 0; forms == null && i < 20; i++)
            {
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    Thread.Sleep(50);
                }
            }
            forms = forms ?? new Form[0];
            Form[] dialogs = forms.Where(f => f.GetType().Name != "MainForm" && f.GetType().Name != "LoginForm").ToArray();
            // A modal dialog (the last first) has left its message loop before the windows under it close: the end of a
            // window closed within that loop (Mono) ends the dialog's loop instead of Main's, and Main never returns.
            foreach (Form form in Enumerable.Reverse(dialogs).Where(f => f.IsHandleCreated && !f.IsDisposed))
            {
                form.BeginInvoke(new Action(() => form.Close()));
                for (DateTime end = DateTime.UtcNow.AddSeconds(10); form.Modal && !form.IsDisposed && DateTime.UtcNow < end; )
                    Thread.Sleep(50);
            }
            foreach (Form form in forms.Where(f => f.GetType().Name == "MainForm" || f.GetType().Name == "LoginForm"))
            {
                if (form.IsHandleCreated && !form.IsDisposed)
                    form.BeginInvoke(new Action(() => form.Close()));
            }
            // The main window asks before it closes when a failed test left a trade unsaved.
            for (int i = 0; i < 20 && !ended.WaitOne(0); i++)
                AnswerMessageBox(DialogResult.Yes, 1);
            // Under Mono the end of the message loop that the main window's close asks for is at times lost while another
            // window of the client (the hidden master agreement window) stays open; it is asked for again from that window.
            if (!ended.WaitOne(5000))
                forms.FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed)?.BeginInvoke(new Action(Application.ExitThread));
        }

        //===================================================================== trades

        public string ListedState(TradeManager trade)
        {
            return OnUi(MainWindow, () => (string)trade.DataRow[TradeListTableManager.ColumnName_TradeState]);
        }

        /// <summary>
        /// Types the text into the control of the trade's property (a typed property of its rules) as the user
        /// does, and leaves the control.
        /// </summary>
        public void TypeIn(object typedProperty, string text)
        {
            const BindingFlags fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            object propertyInstance = null;
            for (Type type = typedProperty.GetType(); propertyInstance == null && type != null; type = type.BaseType)
                propertyInstance = (type.GetField("PropertyInstance", fields) ?? type.GetField("propertyInstance_WithValue", fields))?.GetValue(typedProperty);
            BaseEdit editor = null;
            for (Type type = propertyInstance.GetType(); editor == null && type != null; type = type.BaseType)
                editor = type.GetFields(fields | BindingFlags.DeclaredOnly).Where(f => typeof(BaseEdit).IsAssignableFrom(f.FieldType))
                    .Select(f => (BaseEdit)f.GetValue(propertyInstance)).FirstOrDefault(e => e != null);
            OnUi(MainWindow, () =>
            {
                editor.EditValue = text;
                return MainWindow.ValidateChildren(ValidationConstraints.None);
            });
        }

        /// <summary>
        /// A new trade made with Create, its product and underlying typed in.
        /// </summary>
        public TradeManager CreateTrade(string productTypeName, string ric)
        {
            int before = OnUi(MainWindow, () => MainWindow.TradeListTableManager.DataTable.Rows.Count);
            Assert.True(Click("barButtonItem_Create"));
            Assert.True(WaitUntil(mainForm => mainForm.TradeListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeManager trade = FocusedTrade();
            TypeIn(trade.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName, productTypeName);
            TypeIn(trade.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode, ric);
            return trade;
        }

        /// <summary>
        /// Saves the focused trade with the ribbon's Save; the trade as listed once saved.
        /// </summary>
        public TradeManager Save()
        {
            Assert.True(Click("barButtonItem_Save"));
            Assert.True(WaitUntil(mainForm => ListedState(FocusedTrade()) == "Saved", 60));
            WaitForTheEndOfTheSave();
            return FocusedTrade();
        }

        /// <summary>
        /// Waits until the Save handler unlocks the window (then refreshes the ribbon, in the same message).
        /// </summary>
        public void WaitForTheEndOfTheSave()
        {
            Assert.True(WaitUntil(mainForm => Field<Control>("xtraTabControl_Main").Enabled, 60));
            OnUi(MainWindow, () => true);
        }

        /// <summary>
        /// The info and SWBML documents that the server holds for the trade of that local id (null when it holds none).
        /// </summary>
        public static string[] StoredTrade(int localId)
        {
            using (var connection = MwAccessServerFixture.OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT XmlInfo, XmlSwbml FROM Trade WHERE BrokerLoginCode = @Login AND LocalId = @Id AND IsEnabled = 1";
                command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                command.Parameters.AddWithValue("@Id", localId);
                using (var reader = command.ExecuteReader())
                    return reader.Read() ? new[] { reader.GetString(0), reader.GetString(1) } : null;
            }
        }

        /// <summary>
        /// The info that the server holds for the trade set of that local id (null when it holds none).
        /// </summary>
        public static string StoredTradeSet(string localId)
        {
            using (var connection = MwAccessServerFixture.OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT XmlInfo FROM TradeSet WHERE BrokerLoginCode = @Login AND LocalId = @Id AND IsEnabled = 1";
                command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                command.Parameters.AddWithValue("@Id", localId);
                return command.ExecuteScalar() as string;
            }
        }

        /// <summary>
        /// The local ids of the trades that a trade set's info lists, in its order.
        /// </summary>
        public static string[] ListedTrades(string tradeSetInfo)
        {
            return ServerSamples.Xml(tradeSetInfo).SelectNodes("XML/Trades/Trade").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray();
        }

        //===================================================================== main window editors

        /// <summary>
        /// Types the value into the editor of the main window and leaves it.
        /// </summary>
        public void Type(string field, object value)
        {
            OnUi(MainWindow, () =>
            {
                Field<BaseEdit>(field).EditValue = value;
                return MainWindow.ValidateChildren(ValidationConstraints.None);
            });
        }

        /// <summary>
        /// Shows that page of the trade set's detail tabs.
        /// </summary>
        public void ShowTradeSetPage(string tabPageField)
        {
            OnUi(MainWindow, () => Field<XtraTabControl>("xtraTabControl_TradeSetDescription").SelectedTabPage = Field<XtraTabPage>(tabPageField));
        }

        /// <summary>
        /// Clicks that button of the main window and waits for its handler.
        /// </summary>
        public void ClickButton(string buttonField)
        {
            OnUi(MainWindow, () => { Field<SimpleButton>(buttonField).PerformClick(); return true; });
        }

        /// <summary>
        /// Runs the test on the main window's "Trade Sets" page, then shows the "Trades" page again.
        /// </summary>
        public void OnTradeSetsPage(Action test)
        {
            try
            {
                OnUi(MainWindow, () => Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = Field<XtraTabPage>("xtraTabPage_TradeSets"));
                test();
            }
            finally
            {
                OnUi(MainWindow, () => Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = Field<XtraTabPage>("xtraTabPage_Trades"));
            }
        }
    }
}
