/*
 * Tests the server operations that reach the helper program and holds the pieces the other
 * helper-program test classes share. HelperProgramCalls turns
 * MwAccessServer.isTradeVariabilityDebug off in its constructor and back on in Dispose, so calls
 * made during each test go to the helper, and signs in the seeded broker; HelperProgramCleanup, as
 * a class fixture, kills the helper processes once a class is done. Trade and CreateAndSend build
 * and send a trade as the client does, NewBrokerTradeId keeps each test's deals apart, and Text
 * reads one node of a reply by XPath. The tests follow deals through send, poll, withdraw, resend,
 * delete and refusal, and check that a killed helper is brought back.
 */
using System;
using System.Linq;
using System.Xml;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.Server;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.MarkitwireApi
{
    /// <summary>Ends the helper processes the tests' server started (through 001) once the class is done.</summary>
    public class HelperProgramCleanup : IDisposable
    {
        /// <summary>
        /// xUnit calls this once, after the last test of the class that uses the fixture.
        /// </summary>
        public void Dispose()
        {
            StandInProcesses.KillHelpers();
        }
    }

    /// <summary>
    /// A test class whose server calls go to the helper program: isTradeVariabilityDebug is off while it runs, so
    /// Connect asks the helper, and the seeded broker is signed in through it.
    /// </summary>
    public abstract class HelperProgramCalls : IDisposable, IClassFixture<HelperProgramCleanup>
    {
        /// <summary>
        /// Channel to the server shared by the fixture collection; each test instance gets its own.
        /// </summary>
        protected readonly IMwAccessService service;
        protected readonly ClientSession broker;

        protected HelperProgramCalls(MwAccessServerFixture fixture)
        {
            // Must be set before Connect, so the sign-in itself goes through the helper.
            MwAccessServer.isTradeVariabilityDebug = false;
            service = fixture.CreateChannel();
            broker = MwAccessServerFixture.Connect(service).ClientSession;
        }

        public void Dispose()
        {
            // Puts the flag back on for the test classes that run without the helper.
            MwAccessServer.isTradeVariabilityDebug = true;
        }
    }

    /// <summary>
    /// The server's operations that go through 001's MarkitServiceWrapper to the helper program
    /// (stubs/MarkitwireApiService, started by 001).
    /// </summary>
    [Collection("MwAccessServer")]
    public class HelperProgramTests : HelperProgramCalls
    {
        public HelperProgramTests(MwAccessServerFixture fixture) : base(fixture)
        {
        }

        internal static string NewBrokerTradeId(string prefix)
        {
            // With prefix SEND this gives SEND_ followed by eight upper-case hex digits of a fresh
            // GUID, so runs against the same helper do not reuse a broker trade id.
            return prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        /// <summary>The sample trade with its broker trade id written into the SWBML header, as the client's form does.</summary>
        internal static TradePackage Trade(int localId, string brokerTradeId, string recipients = ServerSamples.Recipients)
        {
            // Starts from the sample trade, then swaps in the recipients and the SWBML.
            TradePackage package = ServerSamples.Trade(localId, brokerTradeId);
            package.Recipients = ServerSamples.Xml(recipients);
            package.Swbml = ServerSamples.Xml(ServerSamples.Swbml.Replace("<swbBrokerTradeId/>", "<swbBrokerTradeId>" + brokerTradeId + "</swbBrokerTradeId>"));
            return package;
        }

        /// <summary>Creates the trade as the client's Save does, then sends it.</summary>
        internal static SendTradeReply CreateAndSend(IMwAccessService service, ClientSession session, TradePackage package)
        {
            // Reads the local id back out of the package's info, so it matches whatever Trade
            // wrote there.
            int localId = int.Parse(package.Info.SelectSingleNode("XML/BrokerSpecificIntradayTradeId").InnerText);
            // Stores the trade under its local id first, as the client's Save does, and sends it
            // afterwards.
            service.CreateTrade(session, localId, package);
            return service.SendTrade(session, localId, package);
        }

        internal static string Text(string xml, string xpath)
        {
            // A missing node gives null instead of an exception, which lets tests assert that
            // something is absent.
            return ServerSamples.Xml(xml).SelectSingleNode(xpath)?.InnerText;
        }

        private int nextLocalId()
        {
            return service.GetMaxLocalIdFromDatabaseForThisUser(broker) + 1;
        }

        private static string hidden(TradeState state)
        {
            // The hidden string form of a state, which is what the reply info's TradeState field
            // holds.
            return TradeStates.ConvertTradeStateToString_Hidden(state);
        }

        [Fact]
        public void Connect_AsALoginTheHelperKnows_TakesItsParticipant()
        {
            // The participant and group sub type come from the helper's record of the seeded
            // login.
            Assert.Equal("NORRIZOBRK", broker.ParticipantId);
            Assert.Equal("Broker", broker.GroupSubType);
        }

        [Fact]
        public void SendTrade_MakesADealThatPollReports_WithdrawTradeWithdrawsIt_AndSendingItAgainResubmitsIt()
        {
            int localId = nextLocalId();
            string brokerTradeId = NewBrokerTradeId("SEND");
            TradePackage package = Trade(localId, brokerTradeId);

            SendTradeReply sent = CreateAndSend(service, broker, package);

            Assert.False(sent.HasError, sent.MarkitwireError);
            Assert.Equal(hidden(TradeState.ST_DoneForTrading), ServerSamples.Field(sent.InfoXml, "TradeState"));
            string tradeId = ServerSamples.Field(sent.InfoXml, "MarkitwireTradeId");
            Assert.Contains(brokerTradeId, service.GetActiveDeals(broker));
            PollReply poll = service.Poll(broker);
            Assert.Contains(brokerTradeId, poll.ModifiedBrokerDealIds);
            // The poll also carries the id of the server's current session with the helper.
            Assert.NotEqual(Guid.Empty, poll.CurrentMarkitwireApiSession);

            // A broker withdrawal is keyed by broker trade id, operation date and local id.
            string withdrawn = service.WithdrawTrade(broker, brokerTradeId, ServerSamples.OperationDate, localId);

            Assert.Equal(hidden(TradeState.ST_Withdrawn_Announced), ServerSamples.Field(withdrawn, "TradeState"));
            Assert.DoesNotContain(brokerTradeId, service.GetActiveDeals(broker));
            string[] handles = service.GetDealAllVersionHandles_UTS(broker, long.Parse(tradeId));
            // Two versions: the send and the withdrawal.
            Assert.Equal(2, handles.Length);
            Assert.Equal("Withdrawn", Text(service.DealGetXML(broker, handles[1]), "/DealStateInfo/Deal/dealState"));

            // The same package under the same local id resubmits the same deal, as the unchanged
            // trade id shows.
            SendTradeReply resent = service.SendTrade(broker, localId, package);

            Assert.False(resent.HasError, resent.MarkitwireError);
            Assert.Equal(tradeId, ServerSamples.Field(resent.InfoXml, "MarkitwireTradeId"));
            Assert.Contains(brokerTradeId, service.GetActiveDeals(broker));
            Assert.Equal(3, service.GetDealAllVersionHandles_UTS(broker, long.Parse(tradeId)).Length);
        }

        [Fact]
        public void TheDealsXml_IsReadBack_AndGetModifiedBrokerDealInfo_TakesItOffThePollList()
        {
            string brokerTradeId = NewBrokerTradeId("READ");
            SendTradeReply sent = CreateAndSend(service, broker, Trade(nextLocalId(), brokerTradeId));
            string tradeId = ServerSamples.Field(sent.InfoXml, "MarkitwireTradeId");
            // Single also asserts that the deal has exactly one version so far.
            string handle = service.GetDealAllVersionHandles_UTS(broker, long.Parse(tradeId)).Single();

            Assert.Equal(tradeId, Text(service.DealGetXML(broker, handle), "/DealStateInfo/Deal/tradeId"));
            Assert.Equal(brokerTradeId, Text(service.DealGetSWDML(broker, handle), "//*[local-name()='swbBrokerTradeId']"));
            // The first argument is passed to the server exactly as given.
            Assert.Equal(brokerTradeId, Text(service.DealGetSWML(broker, "4-9", handle), "//*[local-name()='swbBrokerTradeId']"));
            Assert.Equal(brokerTradeId, Text(service.BrokeredDealGetXML(broker, brokerTradeId), "//*[local-name()='swbBrokerTradeId']"));
            Assert.Equal("Active", Text(service.GetDealState_UTS(broker, handle, tradeId), "/DealState/Deal/dealState"));
            Assert.Equal(tradeId, Text(service.GetActiveDealInfo(broker), "/DealInfo/Deal[BrokerTradeId='" + brokerTradeId + "']/tradeId"));

            // Reading a modified deal's info removes it from the poll list, as the next assert
            // checks.
            string info = service.GetModifiedBrokerDealInfo(broker, brokerTradeId);

            Assert.Equal("Active", Text(info, "/BrokerDealInfo/Deal/dealState"));
            Assert.DoesNotContain(brokerTradeId, service.Poll(broker).ModifiedBrokerDealIds);
            // An id "<trade id>#<modification>" is looked up as the broker deal id of the stored trade with that trade id.
            Assert.Equal(brokerTradeId, Text(service.GetModifiedBrokerDealInfo(broker, tradeId + "#1"), "/BrokerDealInfo/Deal/BrokerTradeId"));
        }

        [Fact]
        public void SendTrade_RefusedByTheHelper_ComesBackAsTheRepliesError()
        {
            // Swaps one recipient for a participant the helper does not know, so the helper
            // refuses the send.
            string unknownRecipient = ServerSamples.Recipients.Replace("BANKTWO", "NOSUCHBANK");
            SendTradeReply refused = CreateAndSend(service, broker, Trade(nextLocalId(), NewBrokerTradeId("REFUSED"), unknownRecipient));

            Assert.True(refused.HasError);
            Assert.Contains("Unknown recipient participant 'NOSUCHBANK'", refused.MarkitwireError);
            // The platform's error number can't cross Mono's fault reader; the server then keeps int.MinValue.
            Assert.Equal(int.MinValue, refused.ErrorCode);
            // The refused trade is left in the state for the first send being withdrawn.
            Assert.Equal(hidden(TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn), ServerSamples.Field(refused.InfoXml, "TradeState"));

            int localId = nextLocalId();
            TradePackage withoutBrokerTradeId = Trade(localId, "UNSET");
            // Puts back the sample SWBML with its swbBrokerTradeId still empty, so only the info
            // carries UNSET.
            withoutBrokerTradeId.Swbml = ServerSamples.Xml(ServerSamples.Swbml);
            SendTradeReply invalid = CreateAndSend(service, broker, withoutBrokerTradeId);

            Assert.Contains("swbBrokerTradeId", invalid.MarkitwireError);
            // The helper reports the missing element, and no deal is made under the info's id.
            Assert.DoesNotContain("UNSET", service.GetActiveDeals(broker));
        }

        [Fact]
        public void DeleteTrade_OfASentTrade_WithdrawsAndTerminatesTheDeal_WhichThenEndedToday()
        {
            int localId = nextLocalId();
            string brokerTradeId = NewBrokerTradeId("DELETE");
            SendTradeReply sent = CreateAndSend(service, broker, Trade(localId, brokerTradeId));
            string tradeId = ServerSamples.Field(sent.InfoXml, "MarkitwireTradeId");

            // Deleting a trade that was already sent withdraws it and ends the deal.
            service.DeleteTrade(broker, ServerSamples.OperationDate, localId);

            Assert.DoesNotContain(brokerTradeId, service.GetActiveDeals(broker));
            string ended = service.GetEndedDealInfo(broker, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5));
            Assert.Equal("Terminated", Text(ended, "/DealInfo/Deal[tradeId='" + tradeId + "']/dealState"));
            // A window two to three days in the past holds no record of today's deal, so the
            // lookup gives null.
            Assert.Null(Text(service.GetEndedDealInfo(broker, DateTime.UtcNow.AddDays(-3), DateTime.UtcNow.AddDays(-2)), "/DealInfo/Deal[tradeId='" + tradeId + "']"));
        }

        [Fact]
        public void AHelperKilledMidRun_IsRestartedBy001_AndTheNextCallSucceeds()
        {
            // A call that reaches a helper, checked before and after the kill.
            Assert.Equal(new[] { "EQD London", "EQD Paris" }, service.GetMyBooks(broker));
            // Snapshot of the running helpers, used to tell restarted processes from old ones.
            System.Diagnostics.Process[] running = StandInProcesses.HelperProcesses();
            Assert.NotEmpty(running);

            StandInProcesses.KillHelpers();

            Assert.Equal(new[] { "EQD London", "EQD Paris" }, service.GetMyBooks(broker));
            // At least one helper has a process id that was not in the snapshot, which proves a
            // restart took place.
            Assert.NotEmpty(StandInProcesses.HelperProcesses().Where(p => running.All(r => r.Id != p.Id)));
        }
    }
}
