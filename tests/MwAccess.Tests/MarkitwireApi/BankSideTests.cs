/*
 * Drives a deal through the server from the banks' side against the helper program. The seeded
 * broker sends a trade to BANKONE and BANKTWO, and each test then plays the banks' rejection,
 * acknowledgement, pickup, affirmation and release, or a bank's own direct deal with its
 * withdrawal. Both bank sessions are opened in the constructor, while the service channel and the
 * broker session come from HelperProgramCalls. Each state-changing call returns a new deal version
 * handle, and the tests pass that latest handle to the next call, since a stale one is refused.
 * Results are checked by reading the deal XML back with XPath.
 */
using System;
using System.ServiceModel;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.MarkitwireApi
{
    /// <summary>
    /// The banks' side of a deal through the server (the *_UTS operations), against the helper program: each
    /// bank signs in with its login of the seed (bankone1, banktwo1), which the helper lists too.
    /// </summary>
    [Collection("MwAccessServer")]
    public class BankSideTests : HelperProgramCalls
    {
        /// <summary>The sample trade as a direct deal's document.</summary>
        private static readonly string Swdml = ServerSamples.Swbml.Replace("<SWBML ", "<SWDML ").Replace("</SWBML>", "</SWDML>");
        /// <summary>
        /// Session signed in as bankone1, used for every call made on BANKONE's behalf.
        /// </summary>
        private readonly ClientSession bankOne;
        private readonly ClientSession bankTwo;

        /// <summary>
        /// Runs after the base constructor has turned helper calls on and signed in the broker, so
        /// both banks sign in through the helper; xUnit builds a new instance, and so new sessions,
        /// for each test.
        /// </summary>
        public BankSideTests(MwAccessServerFixture fixture) : base(fixture)
        {
            bankOne = MwAccessServerFixture.Connect(service, "bankone1", "bankone1pwd").ClientSession;
            bankTwo = MwAccessServerFixture.Connect(service, "banktwo1", "banktwo1pwd").ClientSession;
        }

        /// <summary>The broker's trade to BANKONE and BANKTWO, sent; gives its trade id and first version handle.</summary>
        private string sendBrokersTrade(string brokerTradeId, out string firstHandle)
        {
            // Takes the broker's highest stored local id plus one (41 stored gives 42), so the new
            // trade does not land on a saved one.
            int localId = service.GetMaxLocalIdFromDatabaseForThisUser(broker) + 1;
            // The trade goes out from the broker session with BANKONE and BANKTWO as recipients.
            SendTradeReply sent = HelperProgramTests.CreateAndSend(service, broker, HelperProgramTests.Trade(localId, brokerTradeId));
            Assert.False(sent.HasError, sent.MarkitwireError);
            string tradeId = ServerSamples.Field(sent.InfoXml, "MarkitwireTradeId");
            // Index 0 is the version the send created, which the tests pass to the first bank
            // operation.
            firstHandle = service.GetDealAllVersionHandles_UTS(broker, long.Parse(tradeId))[0];
            return tradeId;
        }

        private static DirectDealPackage_UTS directDeal(string brokerTradeId, string markitwireTradeId, string recipients)
        {
            // Fills the sample info's empty MarkitwireTradeId element with the given trade id,
            // which ties the bank's direct deal to the broker's deal; the direct-deal test passes
            // an empty id for a deal of the bank's own.
            string info = ServerSamples.TradeInfo(0, brokerTradeId).Replace("<MarkitwireTradeId/>", "<MarkitwireTradeId>" + markitwireTradeId + "</MarkitwireTradeId>");
            // The document is the sample trade renamed to SWDML, and the private data is a fixed
            // desk note.
            return new DirectDealPackage_UTS { InfoXmlString = info, RecipientsXmlString = recipients, SwdmlXmlString = Swdml, PrivateDataXmlString = "<PrivateData>desk</PrivateData>" };
        }

        private static string recipientState(string dealXml, string participantId)
        {
            // Selects the Recipient whose ParticipantId child equals the id and returns its state
            // text, or null when no such recipient is listed.
            return HelperProgramTests.Text(dealXml, "//Recipient[ParticipantId='" + participantId + "']/state");
        }

        [Fact]
        public void RejectDeal_UTS_ByARecipient_WithdrawsTheBrokersDeal_AndAcknowledgeDeal_UTS_TakesTheOtherBanksAcknowledgement()
        {
            string brokerTradeId = HelperProgramTests.NewBrokerTradeId("REJECT");
            string firstHandle;
            string tradeId = sendBrokersTrade(brokerTradeId, out firstHandle);

            // The rejection returns the handle of a newer version, which BANKONE must use below.
            string rejected = service.RejectDeal_UTS(bankTwo, tradeId, firstHandle, "Wrong strike");

            Assert.Contains(brokerTradeId, service.Poll(broker).ModifiedBrokerDealIds);
            string info = service.GetModifiedBrokerDealInfo(broker, brokerTradeId);
            // One recipient's rejection withdraws the whole deal on the broker's side, not only
            // that recipient's part.
            Assert.Equal("Withdrawn", HelperProgramTests.Text(info, "/BrokerDealInfo/Deal/dealState"));
            Assert.Equal("Rejected", recipientState(info, "BANKTWO"));
            Assert.Equal("Wrong strike", HelperProgramTests.Text(info, "//Recipient[ParticipantId='BANKTWO']/rejectReason"));

            // The first handle is now out of date, because the rejection added a version.
            FaultException stale = Assert.Throws<FaultException>(() => service.AcknowledgeDeal_UTS(bankOne, brokerTradeId, firstHandle));
            Assert.Contains("is not the latest version", stale.Message);

            // Acknowledge takes the broker trade id rather than the trade id, along with the
            // latest handle.
            string acknowledged = service.AcknowledgeDeal_UTS(bankOne, brokerTradeId, rejected);

            Assert.Equal("Acknowledged", recipientState(service.GetDealState_UTS(bankOne, acknowledged, tradeId), "BANKONE"));
        }

        [Fact]
        public void PickupDeal_UTS_AndAffirmDeal_UTS_OfBothRecipients_AcceptTheDeal_AndReleaseDeal_UTS_ReleasesIt()
        {
            string brokerTradeId = HelperProgramTests.NewBrokerTradeId("AFFIRM");
            string handle;
            string tradeId = sendBrokersTrade(brokerTradeId, out handle);
            // The server affirms and picks up only deals the bank's own trades hold.
            Assert.Throws<FaultException>(() => service.AffirmDeal_UTS(bankOne, tradeId, handle, Swdml, "<PrivateData/>"));
            // Each bank stores a direct deal that carries the broker's trade id, which makes the
            // deal one its own trades hold.
            service.CreateDirectDeal_UTS(bankOne, directDeal(brokerTradeId, tradeId, ServerSamples.Recipients));
            service.CreateDirectDeal_UTS(bankTwo, directDeal(brokerTradeId, tradeId, ServerSamples.Recipients));

            // From here each call returns the next version's handle, and that handle is threaded
            // into the following call.
            handle = service.PickupDeal_UTS(bankOne, tradeId, handle, "<PrivateData>book A</PrivateData>");
            Assert.Equal("Picked Up", recipientState(service.GetDealState_UTS(bankOne, handle, tradeId), "BANKONE"));
            handle = service.AffirmDeal_UTS(bankOne, tradeId, handle, Swdml, "<PrivateData>book A</PrivateData>");
            // With only BANKONE affirmed the deal stays Active; it becomes Accepted once BANKTWO
            // affirms as well.
            Assert.Equal("Active", HelperProgramTests.Text(service.GetDealState_UTS(bankOne, handle, tradeId), "/DealState/Deal/dealState"));
            handle = service.AffirmDeal_UTS(bankTwo, tradeId, handle, Swdml, "<PrivateData>book B</PrivateData>");
            Assert.Equal("Accepted", HelperProgramTests.Text(service.GetDealState_UTS(bankTwo, handle, tradeId), "/DealState/Deal/dealState"));

            // Release is keyed by the broker trade id, like acknowledge.
            handle = service.ReleaseDeal_UTS(bankTwo, brokerTradeId, handle, "<PrivateData>book B</PrivateData>");

            Assert.Equal("Released", HelperProgramTests.Text(service.DealGetXML(broker, handle), "/DealStateInfo/Deal/dealState"));
            Assert.DoesNotContain(brokerTradeId, service.GetActiveDeals(broker));
            // A ten-minute window around now is wide enough to catch the release just made.
            Assert.Equal("Released", HelperProgramTests.Text(service.GetEndedDealInfo(broker, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5)), "/DealInfo/Deal[tradeId='" + tradeId + "']/dealState"));
        }

        [Fact]
        public void SendDirectDeal_UTS_SubmitsTheBanksDeal_WithdrawTrade_UTS_WithdrawsIt_AndSendingItAgainReaffirmsIt()
        {
            // The empty trade id makes this the bank's own deal, not tied to a broker's.
            DirectDealPackage_UTS package = directDeal(HelperProgramTests.NewBrokerTradeId("DIRECT"), "", ServerSamples.Recipients);
            package.InfoXmlString = service.CreateDirectDeal_UTS(bankOne, package);
            // Create returns the info with the local id the server gave it, which the withdrawal
            // needs.
            int localId = int.Parse(ServerSamples.Field(package.InfoXmlString, "BrokerSpecificIntradayTradeId"));

            SendTradeReply sent = service.SendDirectDeal_UTS(bankOne, package);

            Assert.False(sent.HasError, sent.MarkitwireError);
            Assert.Equal(TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_DoneForTrading), ServerSamples.Field(sent.InfoXml, "TradeState"));
            string tradeId = ServerSamples.Field(sent.InfoXml, "MarkitwireTradeId");
            string handle = ServerSamples.Field(sent.InfoXml, "LastDealVersionHandle");
            // Both sides are parsed and compared as serialized XML, so the stored document must
            // match the sent one exactly.
            Assert.Equal(ServerSamples.Xml(Swdml).OuterXml, ServerSamples.Xml(service.DealGetSWDML(bankOne, handle)).OuterXml);
            // The other bank sees itself as a pending recipient of the submitted deal.
            Assert.Equal("Pending", recipientState(service.GetActiveDealInfo(bankTwo), "BANKTWO"));

            string withdrawn = service.WithdrawTrade_UTS(bankOne, handle, ServerSamples.OperationDate, localId);

            Assert.Equal(TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Withdrawn_Announced), ServerSamples.Field(withdrawn, "TradeState"));
            Assert.Equal("Withdrawn", HelperProgramTests.Text(service.DealGetXML(bankOne, ServerSamples.Field(withdrawn, "LastDealVersionHandle")), "/DealStateInfo/Deal/dealState"));

            package.InfoXmlString = withdrawn;
            // Sending the withdrawn info again reaffirms the same deal instead of creating a new
            // one.
            SendTradeReply reaffirmed = service.SendDirectDeal_UTS(bankOne, package);

            Assert.False(reaffirmed.HasError, reaffirmed.MarkitwireError);
            Assert.Equal(tradeId, ServerSamples.Field(reaffirmed.InfoXml, "MarkitwireTradeId"));
            // Three versions: the send, the withdrawal and the reaffirmation.
            Assert.Equal(3, service.GetDealAllVersionHandles_UTS(bankOne, long.Parse(tradeId)).Length);
            Assert.Equal("Active", HelperProgramTests.Text(service.DealGetXML(bankOne, ServerSamples.Field(reaffirmed.InfoXml, "LastDealVersionHandle")), "/DealStateInfo/Deal/dealState"));
        }
    }
}
