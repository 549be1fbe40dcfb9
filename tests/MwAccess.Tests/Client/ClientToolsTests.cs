using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The main window's Debug group, hidden until Alt+F3: its buttons as the user clicks them
    /// on the ribbon (Submit to MW, MW active deals, NullRef), and the windows they open, on the client of the
    /// class fixture and the server that the tests host.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientToolsTests : IClassFixture<SignedInClient>
    {
        private readonly ClientDriver client;

        public ClientToolsTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        /// <summary>
        /// Alt+F3 as the main window's key handling receives it.
        /// </summary>
        private void pressAltF3()
        {
            MainForm mainForm = client.MainWindow;
            ClientDriver.OnUi(mainForm, () =>
            {
                Message message = Message.Create(mainForm.Handle, 0x0104 /* WM_SYSKEYDOWN */, (IntPtr)Keys.F3, IntPtr.Zero);
                return typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainForm, new object[] { message, Keys.Alt | Keys.F3 });
            });
        }

        /// <summary>
        /// The captions the ribbon shows.
        /// </summary>
        private string[] ribbonCaptions()
        {
            return ClientDriver.OnUi(client.MainWindow, () => client.Field<Control>("toolbar").Controls.OfType<ToolStrip>().Single()
                .Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray());
        }

        /// <summary>
        /// Shows the Debug group (Alt+F3) unless it shows, and clicks its button of that caption on the ribbon,
        /// without waiting for its handler.
        /// </summary>
        private void clickDebugButton(string caption)
        {
            if (!ribbonCaptions().Contains("Submit to MW"))
                pressAltF3();
            Assert.True(new[] { "Submit to MW", "MW active deals", "NullRef" }.All(ribbonCaptions().Contains), string.Join("|", ribbonCaptions()));
            MainForm mainForm = client.MainWindow;
            ToolStripItem button = ClientDriver.OnUi(mainForm, () => client.Field<Control>("toolbar").Controls.OfType<ToolStrip>().Single()
                .Items.Cast<ToolStripItem>().Single(i => i.Text == caption));
            // Posted through the window thread's context, which gives an exception of the handler to
            // Application.ThreadException as the message loop does for a click (Mono's BeginInvoke keeps it).
            SynchronizationContext uiContext = ClientDriver.OnUi(mainForm, () => SynchronizationContext.Current);
            uiContext.Post(state => button.PerformClick(), null);
        }

        /// <summary>
        /// The reply the dialog shows once it is there (null if none within the time).
        /// </summary>
        private static string waitForText(Form form, Func<string> text, int seconds)
        {
            for (DateTime end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; Thread.Sleep(200))
            {
                string shown = ClientDriver.OnUi(form, text);
                if (!string.IsNullOrEmpty(shown))
                    return shown;
            }
            return null;
        }

        private static string serverLog()
        {
            using (var stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Log", "MwAccess.Tests.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void SubmitToMw_ShowsTheFocusedTradesSwbml_AndSubmitsItAsEditedThroughTheServer()
        {
            int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);
            Assert.True(client.Click("barButtonItem_Create"));
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeListTableManager.DataTable.Rows.Count == before + 1, 30));
            Assert.True(client.Click("barButtonItem_Save"));
            Assert.True(client.WaitUntil(mainForm => (string)client.FocusedTrade().DataRow[TradeListTableManager.ColumnName_TradeState] == "Saved", 60));
            TradeManager trade = client.FocusedTrade();
            string[] expected = ClientDriver.OnUi(client.MainWindow, () => new[] { trade.Info__BrokerSpecificIntradayTradeId.ToString(), trade.Info__CreationDate,
                                                                                  trade.XmlDocumentDictionary[TypeOfXmlDocument.Swbml].DocumentElement.OuterXml, trade.Info__BrokerTradeId });

            clickDebugButton("Submit to MW");
            Form submit = client.WaitForForm("DebugSubmitToMarkitWireForm", 30);
            Assert.NotNull(submit);
            string[] shown = ClientDriver.OnUi(submit, () => new[] { ClientDriver.Find<Control>(submit, "labelControl_Trade").Text, ClientDriver.Find<Control>(submit, "memoEdit_Swbml").Text });
            Assert.Equal("Trade " + expected[0] + " of " + expected[1], shown[0]);
            XmlDocument shownSwbml = new XmlDocument();
            shownSwbml.LoadXml(shown[1]);
            Assert.Equal(expected[2], shownSwbml.DocumentElement.OuterXml);

            // An edit that is not XML is caught before anything is sent.
            Func<string> reply = () => ((DebugSubmitToMarkitWireForm)submit).Reply;
            ClientDriver.OnUi(submit, () => { ClientDriver.Find<Control>(submit, "memoEdit_Swbml").Text = shown[1].Substring(0, shown[1].Length / 2); ClientDriver.Find<Button>(submit, "simpleButton_Submit").PerformClick(); return true; });
            Assert.StartsWith("The SWBML is not well-formed", waitForText(submit, reply, 10));

            // The SWBML as edited reaches the server's SendTrade for this trade; the dialog shows the answer (the
            // platform refuses a deal without recipients, and the dialog sends none).
            string edited = shown[1].Replace("</SWBML>", "<!-- edited in the debug dialog --></SWBML>");
            ClientDriver.OnUi(submit, () => { ClientDriver.Find<Control>(submit, "memoEdit_Reply").Text = ""; ClientDriver.Find<Control>(submit, "memoEdit_Swbml").Text = edited; ClientDriver.Find<Button>(submit, "simpleButton_Submit").PerformClick(); return true; });
            Assert.Contains("The server was unable to process the request", waitForText(submit, reply, 60));
            string log = serverLog();
            int submitted = log.LastIndexOf("/" + expected[3] + "\nRecipients:");
            Assert.True(submitted >= 0);
            Assert.Contains("edited in the debug dialog", log.Substring(submitted));
            Assert.Contains("No recipient in recipients XML", log.Substring(submitted));
            ClientDriver.OnUi(submit, () => { submit.Close(); return true; });
        }

        [Fact]
        public void MwActiveDeals_ListsThePlatformsActiveDealsOfTheLogin()
        {
            clickDebugButton("MW active deals");
            Form deals = client.WaitForForm("DebugActiveDealForm", 30);
            Assert.NotNull(deals);
            string count = waitForText(deals, () => ClientDriver.Find<Control>(deals, "memoEdit_Deal").Text, 30);
            string[] listed = ClientDriver.OnUi(deals, () => ClientDriver.Find<ListBox>(deals, "listBox_Deals").Items.Cast<string>().ToArray());
            Assert.Equal(listed.Length + " active deal(s)", count);
            ClientDriver.OnUi(deals, () => { deals.Close(); return true; });
        }

        [Fact]
        public void AltF3_TogglesTheDebugGroup_AndNullRef_ShowsTheErrorDialog_WithItsReportLeftUnsentWithoutSmtpServer()
        {
            bool shown = ribbonCaptions().Contains("Submit to MW");
            pressAltF3();
            Assert.Equal(!shown, ribbonCaptions().Contains("Submit to MW"));
            pressAltF3();
            Assert.Equal(shown, ribbonCaptions().Contains("Submit to MW"));

            clickDebugButton("NullRef");
            Form markitError = client.WaitForForm("MarkitError", 30);
            Assert.NotNull(markitError);
            string[] dialog = ClientDriver.OnUi(markitError, () =>
            {
                string[] shownValues = { ((MarkitError)markitError).ErrorMessage, markitError.Controls.Find("memoEdit_Details", true).Single().Text,
                                         markitError.Controls.Find("simpleButton_SendReport", true).Single().Enabled.ToString() };
                markitError.Close();
                return shownValues;
            });
            Assert.StartsWith("Object reference not set to an instance of an object", dialog[0]);
            Assert.Contains("NullRefButton_ItemClick", dialog[1]);
            // The tests' configuration names no SMTP server: the report can't be sent.
            Assert.Equal("False", dialog[2]);
            // The main window goes on. (Under Mono a callback posted to the UI thread may run a second time
            // when it opens a modal loop before it is taken off the queue: a second dialog of the same error.)
            for (Form again; (again = client.WaitForForm("MarkitError", 2)) != null; )
                ClientDriver.OnUi(again, () => { again.Close(); return true; });
            Assert.True(client.WaitUntil(mainForm => mainForm.Visible && !client.IsOpen("MarkitError"), 10));
        }
    }
}
