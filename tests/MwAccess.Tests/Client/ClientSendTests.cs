using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MwAccess.Tests.Server;
using MwAccess.Tests.MarkitwireApi;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The platform jobs of the main window's ribbon: Send and Withdraw of a trade typed into its pages (Send only once
    /// they are complete; the recipients of a send become the favourite ones), the platform's refusal, and the poller that
    /// shows a deal changed on the helper program, on the client of the class fixture, with the result on the hosted
    /// server, the helper program and in the trade list.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientSendTests : IClassFixture<SignedInClient>
    {
        private readonly ClientDriver client;
        private static IMwAccessService service;
        /// <summary>
        /// Bank Two, the recipient of the trades' deals, signed in through the server as another participant of the platform,
        /// once for the class.
        /// </summary>
        private static ClientSession bankTwo;

        public ClientSendTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
            if (service != null)
                return;
            service = fixture.CreateChannel();
            bankTwo = MwAccessServerFixture.Connect(service, "banktwo1", "banktwo1pwd").ClientSession;
        }

        /// <summary>Types the value into the focused trade's control of that name as the user does, and leaves the control.</summary>
        private void typeIn(string controlName, object value)
        {
            ClientDriver.OnUi(client.MainWindow, () =>
            {
                ((BaseEdit)client.MainWindow.Controls.Find(controlName, true).First()).EditValue = value;
                return client.MainWindow.ValidateChildren(ValidationConstraints.None);
            });
        }

        private string listed(TradeManager trade, string column)
        {
            return ClientDriver.OnUi(client.MainWindow, () => trade.DataRow[column] as string);
        }

        /// <summary>
        /// A new index option with every mandatory value of its pages typed in (parties, agreement, deal), saved: the
        /// Send button is then enabled.
        /// </summary>
        private TradeManager createCompleteTrade()
        {
            client.CreateTrade("Equity Index Option", ".STOXX50E");
            foreach (string[] party in new[] { new[] { "A", "Bank One", "Bank One Paris", "Alice Martin", "[G] EQD Desk" }, new[] { "B", "Bank Two", "Bank Two London", "Bob Smith", "[G] Equity Options" } })
            {
                typeIn("comboBoxEdit__Party__Party" + party[0] + "BankName", party[1]);
                typeIn("comboBoxEdit__Party__Party" + party[0] + "LegalEntityName", party[2]);
                typeIn("textEdit__Party__Party" + party[0] + "TraderName", party[3]);
                typeIn("checkedComboBoxEdit__Party__Party" + party[0] + "RecipientNames", party[4]);
                typeIn("textEdit__Party__Party" + party[0] + "FeeAmount", "100");
                typeIn("comboBoxEdit__Party__Party" + party[0] + "FeeCurrency", "EUR");
                typeIn("comboBoxEdit__Party__Party" + party[0] + "BrokerName", "Broker One");
            }
            DateTime expiry = DateTime.Today.AddMonths(6);
            typeIn("textEdit___MasterAgreementSelectingTail__AgreementSignedOn", "2020-01-15");
            typeIn("comboBoxEdit__EQ_OP__LegalEntityNameBuyingTheOptions", "Bank One Paris");
            typeIn("comboBoxEdit__EQ_OP__OptionType", "Call");
            typeIn("textEdit__EQ_OP__StrikePrice", "4000");
            typeIn("textEdit__EQ_OP__NumberOfOptions", "10");
            typeIn("textEdit__EQ_OP__PricePerOptionValue", "12.5");
            typeIn("dateEdit__UnadjustedDate__UnadjustedDate", DateTime.Today.AddDays(2));
            typeIn("dateEdit__EQ_OP_ExerciceType__ExpiryDate_GuiOnly", expiry);
            typeIn("comboBoxEdit__EQ_OP_ListedExpiryDateEntry__ExpiryYear", expiry.Year.ToString());
            typeIn("comboBoxEdit__EQ_OP_ListedExpiryDateEntry__ExpiryMonth", expiry.ToString("MM"));
            return client.Save();
        }

        /// <summary>Sends the focused trade with the ribbon's Send; true once the list shows it in another state than Saved.</summary>
        private bool send(TradeManager trade)
        {
            Assert.True(client.Click("barButtonItem_SendToMarkitServ"));
            bool sent = client.WaitUntil(mainForm => client.ListedState(trade) != "Saved", 60);
            client.WaitForTheEndOfTheSave();
            return sent;
        }

        [Fact]
        public void Send_OfACompleteSavedTrade_SubmitsItsDealToThePlatform_AndListsItSentWithItsMarkitwireId()
        {
            TradeManager trade = createCompleteTrade();

            Assert.True(send(trade));

            Assert.Equal("Sent to Markitwire", client.ListedState(trade));
            string[] stored = ClientDriver.StoredTrade(ClientDriver.OnUi(client.MainWindow, () => trade.Info__BrokerSpecificIntradayTradeId));
            Assert.Equal("SentToMarkitwire", ServerSamples.Field(stored[0], "TradeState"));
            string tradeId = listed(trade, TradeListTableManager.ColumnName_MarkitwireTradeId);
            Assert.Equal(ServerSamples.Field(stored[0], "MarkitwireTradeId"), tradeId);
            // The recipient sees the deal on the platform, under the trade's broker trade id.
            Assert.Equal(listed(trade, TradeListTableManager.ColumnName_BrokerTradeId), HelperProgramTests.Text(service.GetActiveDealInfo(bankTwo), "/DealInfo/Deal[tradeId='" + tradeId + "']/BrokerTradeId"));

            // Its parties' recipients become the favourite ones, kept on the server and offered by a trade set's "Recents".
            const string favourite = "Bob Smith - BANKTWO - [G] Equity Options";
            Assert.True(client.WaitUntil(mainForm => MwAccessServerFixture.Column("SELECT TraderName || ' - ' || BankCode || ' - ' || RecipientName FROM FavoriteRecipient").Contains(favourite), 30));
            client.OnTradeSetsPage(() =>
            {
                Assert.True(client.Click("barButtonItem_Create"));
                Assert.True(client.WaitUntil(mainForm => client.Field<Control>("button_TradeSet_Parties_RecentB").Enabled, 30));
                client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
                client.ClickButton("button_TradeSet_Parties_RecentB");
                Assert.Contains(favourite, ClientDriver.OnUi(client.MainWindow, () => client.Field<PopupMenu>("popupMenuRecent").ItemLinks.Select(link => link.Item.Caption).ToArray()));
            });
        }

        [Fact]
        public void Send_IsNotOffered_ForAnOptionWithoutStrike()
        {
            createCompleteTrade();
            Func<Color> dealPage = () => ClientDriver.OnUi(client.MainWindow, () =>
            {
                Control control = client.MainWindow.Controls.Find("textEdit__EQ_OP__StrikePrice", true).First();
                while (!(control is XtraTabPage))
                    control = control.Parent;
                return ((XtraTabPage)control).Appearance.Header.ForeColor;
            });
            // Complete: the currency of its cash settlement is one of those offered.
            Assert.Equal(Color.Black, dealPage());
            // Without its strike, the page asks for it (blue).
            typeIn("textEdit__EQ_OP__StrikePrice", "");
            Assert.Equal(Color.Blue, dealPage());
            Assert.False(client.Click("barButtonItem_SendToMarkitServ"));
        }

        [Fact]
        public void Send_RefusedByThePlatform_ShowsItsErrorInTheMarkitwireErrorForm_AndKeepsItOnTheTrade()
        {
            TradeManager first = createCompleteTrade();
            Assert.True(send(first));
            string brokerTradeId = listed(first, TradeListTableManager.ColumnName_BrokerTradeId);
            TradeManager trade = createCompleteTrade();
            // The user types the broker trade id of a deal already on the platform.
            typeIn("textEdit__ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeId", brokerTradeId);
            client.Save();

            Assert.True(client.Click("barButtonItem_SendToMarkitServ"));

            Form errorForm = client.WaitForForm("MarkitwireErrorForm", 60);
            Assert.NotNull(errorForm);
            string refusal = "A deal already exists for broker trade id " + brokerTradeId;
            Assert.Contains(refusal, ClientDriver.OnUi(errorForm, () => ClientDriver.Find<Control>(errorForm, "labelControl").Text));
            ClientDriver.OnUi(errorForm, () => { errorForm.Close(); return true; });
            client.WaitForTheEndOfTheSave();
            Assert.Equal("Error", client.ListedState(trade));
            string[] stored = ClientDriver.StoredTrade(ClientDriver.OnUi(client.MainWindow, () => trade.Info__BrokerSpecificIntradayTradeId));
            Assert.Contains(refusal, ServerSamples.Field(stored[0], "ErrorMessage"));
            Assert.Equal("", ServerSamples.Field(stored[0], "MarkitwireTradeId"));
        }

        [Fact]
        public void Withdraw_OfASentTrade_WithdrawsItsDealOnThePlatform_AndListsItWithdrawn()
        {
            TradeManager trade = createCompleteTrade();
            Assert.True(send(trade));
            string tradeId = listed(trade, TradeListTableManager.ColumnName_MarkitwireTradeId);

            Assert.True(client.Click("barButtonItem_Withdraw"));
            Assert.Contains("Do you really want to withdraw the Trade", client.AnswerMessageBox(DialogResult.Yes, 30));

            Assert.True(client.WaitUntil(mainForm => client.ListedState(trade) == "Withdrawn", 30));
            Assert.Equal("Withdrawn", HelperProgramTests.Text(service.DealGetXML(bankTwo, service.GetDealAllVersionHandles_UTS(bankTwo, long.Parse(tradeId)).Last()), "/DealStateInfo/Deal/dealState"));
        }

        [Fact]
        public void Poller_ShowsTheStateOfADealThatTheCounterpartyRejectedOnThePlatform_WithoutAClick()
        {
            TradeManager trade = createCompleteTrade();
            Assert.True(send(trade));
            string tradeId = listed(trade, TradeListTableManager.ColumnName_MarkitwireTradeId);

            service.RejectDeal_UTS(bankTwo, tradeId, service.GetDealAllVersionHandles_UTS(bankTwo, long.Parse(tradeId)).Last(), "Wrong strike");

            // The poller asks every 10 s.
            Assert.True(client.WaitUntil(mainForm => client.ListedState(trade) == "Rejected", 40));
            string stored = ClientDriver.StoredTrade(ClientDriver.OnUi(client.MainWindow, () => trade.Info__BrokerSpecificIntradayTradeId))[0];
            Assert.Equal("Rejected", ServerSamples.Field(stored, "TradeState"));
            // The bank's reason is the trade's rejecting reason, stored and shown on its Rejected page.
            Assert.Equal("Wrong strike", ServerSamples.Field(stored, "RejectingReason"));
            Assert.Equal("Wrong strike", ClientDriver.OnUi(client.MainWindow, () => client.Field<XtraTabControl>("xtraTabControl_TradeDescription").TabPages
                .Cast<XtraTabPage>().Single(page => page.Name == "tabPage__Rejected").Controls.OfType<MemoEdit>().Single().Text));
        }
    }
}
