/*
 * Drives the server's trade, UTS trade, direct deal and trade set calls over a channel to the
 * shared fixture server, logged in as the seeded login for each test. Each trade test takes a
 * fresh local id from the server's current maximum and uses a broker trade id of its own. It then
 * finds its trade again by directory name or broker trade id in login packages, in history or in
 * the Trade table. Fields of the returned info XML are read with ServerSamples.Field, and states
 * are compared in their hidden string form.
 */
using System;
using System.Linq;
using MwAccess.Tests.MarkitwireApi;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.Server
{
    [Collection("MwAccessServer")]
    public class ServerTradeTests
    {
        private readonly IMwAccessService service;
        private readonly ClientSession session;

        public ServerTradeTests(MwAccessServerFixture fixture)
        {
            service = fixture.CreateChannel();
            session = MwAccessServerFixture.Connect(service).ClientSession;
        }

        /// <summary>
        /// Takes the server's highest local id for this login plus one, e.g. 7 gives 8. xunit runs
        /// the tests of one collection one at a time, so no other test takes the id in between.
        /// </summary>
        private int nextLocalId()
        {
            return service.GetMaxLocalIdFromDatabaseForThisUser(session) + 1;
        }

        /// <summary>
        /// Trade states appear in the info XML in this hidden string form, so expected states are
        /// converted before they are compared.
        /// </summary>
        private static string hidden(TradeState state)
        {
            return TradeStates.ConvertTradeStateToString_Hidden(state);
        }

        [Fact]
        public void CreateTrade_ThenSaveTrade_IsReadBackInTheLoginPackage()
        {
            int localId = nextLocalId();
            // A new trade gets a seven-digit MwAccessTradeId, modification id 0 and the unknown
            // state.
            string created = service.CreateTrade(session, localId, ServerSamples.Trade(localId, "D_CREATE_SAVE"));

            Assert.Matches("^[0-9]{7}$", ServerSamples.Field(created, "MwAccessTradeId"));
            Assert.Equal("0", ServerSamples.Field(created, "MwAccessTradeModificationId"));
            Assert.Equal(hidden(TradeState.ST_Unknown), ServerSamples.Field(created, "TradeState"));

            TradePackage edited = ServerSamples.Trade(localId, "D_CREATE_SAVE", "Call 4100 Mar27");
            // The edit starts from the info the server returned, so its ids match the stored
            // trade, and the save raises the modification id from 0 to 1.
            edited.Info = ServerSamples.Xml(created.Replace("Call 4000 Mar27", "Call 4100 Mar27"));
            string saved = service.SaveTrade(session, localId, edited);
            Assert.Equal("1", ServerSamples.Field(saved, "MwAccessTradeModificationId"));

            // The directory name is # followed by the local id with at least three digits: 5 gives
            // #005, and 1234 gives #1234.
            TradePackage readBack = service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TradePackages.Single(t => t.TradeDirectoryName == "#" + localId.ToString("000"));
            Assert.Equal(saved, readBack.Info.InnerXml);
            Assert.Equal("Call 4100 Mar27", readBack.Info.SelectSingleNode("XML/DealDescription").InnerText);
            Assert.Equal("BANKONE", readBack.Recipients.SelectSingleNode("//Recipient[@id='one']/ParticipantId").InnerText);
        }

        [Fact]
        public void SaveTrade_OfAStateWaitingForAFirstAnswer_StoresItAsUnknownAgain()
        {
            int localId = nextLocalId();
            string created = service.CreateTrade(session, localId, ServerSamples.Trade(localId, "D_WAITING"));
            TradePackage waiting = ServerSamples.Trade(localId, "D_WAITING");
            waiting.Info = ServerSamples.Xml(created);
            // The info is given a state that waits for a first answer, and the server must store
            // the trade as unknown again.
            waiting.Info.SelectSingleNode("XML/TradeState").InnerText = hidden(TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn);

            Assert.Equal(hidden(TradeState.ST_Unknown), ServerSamples.Field(service.SaveTrade(session, localId, waiting), "TradeState"));
        }

        [Fact]
        public void GetMaxLocalIdFromDatabaseForThisUser_GrowsWithEachCreatedTrade()
        {
            int before = service.GetMaxLocalIdFromDatabaseForThisUser(session);
            // The maximum follows the newly created local id, e.g. 12 becomes 13.
            service.CreateTrade(session, before + 1, ServerSamples.Trade(before + 1, "D_MAX_ID"));

            Assert.Equal(before + 1, service.GetMaxLocalIdFromDatabaseForThisUser(session));
        }

        [Fact]
        public void DeleteTrade_HidesItFromTheLoginPackage_ButTheHistoryKeepsItDisabled()
        {
            int localId = nextLocalId();
            service.CreateTrade(session, localId, ServerSamples.Trade(localId, "D_DELETE"));

            // The trade to delete is named by the operation date and the local id.
            service.DeleteTrade(session, ServerSamples.OperationDate, localId);

            Assert.DoesNotContain(service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TradePackages, t => t.TradeDirectoryName == "#" + localId.ToString("000"));
            // History still lists the deleted trade, with IsEnabled false.
            HistoryTrade deleted = service.GetHistory(session, ServerSamples.OperationDate, ServerSamples.OperationDate).Single(h => h.BrokerTradeId == "D_DELETE");
            Assert.False(deleted.IsEnabled);
        }

        [Fact]
        public void DeleteTrade_OfASentTrade_WhoseLocalIdAnOpenTradeOfTheDayBeforeHasToo_EndsTodaysTradeAndDealAlone()
        {
            int localId = nextLocalId();
            string brokerTradeId = HelperProgramTests.NewBrokerTradeId("SAME_ID");
            // This trade goes through the send path and must send without error, so deleting it
            // must also drop it from the active deals.
            SendTradeReply sent = HelperProgramTests.CreateAndSend(service, session, HelperProgramTests.Trade(localId, brokerTradeId));
            Assert.False(sent.HasError, sent.MarkitwireError);
            // Local ids count per day: an open trade of the day before under the same id (made today, then moved to its day).
            string yesterday = DateTime.ParseExact(ServerSamples.OperationDate, "yyyy-MM-dd", null).AddDays(-1).ToString("yyyy-MM-dd");
            TradePackage dayBefore = ServerSamples.Trade(localId, "D_DAY_BEFORE");
            // yesterday is in yyyy-MM-dd form: characters 0 to 3 give the year, 5 and 6 the month,
            // and 8 and 9 the day, which are written into the info's creation date fields.
            dayBefore.Info.SelectSingleNode("XML/CreationDateDay").InnerText = yesterday.Substring(8);
            dayBefore.Info.SelectSingleNode("XML/CreationDateMonth").InnerText = yesterday.Substring(5, 2);
            dayBefore.Info.SelectSingleNode("XML/CreationDateYear").InnerText = yesterday.Substring(0, 4);
            string dayBeforeInfo = service.CreateTrade(session, localId, dayBefore);
            Tuple<string, object> date = Tuple.Create("@Date", (object)yesterday), id = Tuple.Create("@Id", (object)localId);
            MwAccessServerFixture.Execute("UPDATE Trade SET CreationDate=@Date WHERE BrokerTradeId='D_DAY_BEFORE'", date);

            // Both trades now share this local id, and only the one under today's operation date
            // may be ended.
            service.DeleteTrade(session, ServerSamples.OperationDate, localId);

            Assert.DoesNotContain(brokerTradeId, service.GetActiveDeals(session));
            Assert.False(service.GetHistory(session, ServerSamples.OperationDate, ServerSamples.OperationDate).Single(h => h.BrokerTradeId == brokerTradeId).IsEnabled);
            Assert.True(service.GetHistory(session, yesterday, yesterday).Single(h => h.BrokerTradeId == "D_DAY_BEFORE").IsEnabled);
            // The day-before row's XmlInfo must still be exactly what CreateTrade returned, so the
            // delete wrote nothing to it.
            Assert.Equal(dayBeforeInfo, MwAccessServerFixture.Column("SELECT XmlInfo FROM Trade WHERE CreationDate=@Date AND LocalId=@Id AND BrokerLoginCode='broker1'", date, id).Single());
        }

        [Fact]
        public void GetHistory_ListsTheTradesCreatedWithinTheDates_WithTheirPartiesAndFees()
        {
            int localId = nextLocalId();
            service.CreateTrade(session, localId, ServerSamples.Trade(localId, "D_HISTORY"));
            DateTime today = DateTime.ParseExact(ServerSamples.OperationDate, "yyyy-MM-dd", null);

            // The range from the day before up to the operation date includes the trade; the party
            // and fee values are those the sample trade carries.
            HistoryTrade trade = service.GetHistory(session, today.AddDays(-1).ToString("yyyy-MM-dd"), ServerSamples.OperationDate).Single(h => h.BrokerTradeId == "D_HISTORY");
            Assert.Equal("Equity Index Option", trade.DerivativeType);
            Assert.Equal("BANKONE", trade.PartyABank);
            Assert.Equal("Alice Martin", trade.PartyATrader);
            Assert.Equal(150m, trade.PartyAFee);
            Assert.Equal("EUR", trade.PartyAFeeCurrency);
            Assert.Equal("BANKTWO", trade.PartyBBank);
            Assert.Null(trade.PartyBFee);
            Assert.True(trade.IsEnabled);

            // A range that ends the day before the operation date must not list the trade.
            Assert.DoesNotContain(service.GetHistory(session, today.AddDays(-9).ToString("yyyy-MM-dd"), today.AddDays(-1).ToString("yyyy-MM-dd")), h => h.BrokerTradeId == "D_HISTORY");
        }

        [Fact]
        public void CreateTrade_UTS_TakesTheNextLocalId_AndSaveTrade_UTS_AndDeleteTrade_UTS_AreSeenInTheUtsLoginPackage()
        {
            int expectedLocalId = nextLocalId();
            // The info carries local id 0, since CreateTrade_UTS takes no local id; the server
            // reports the one it assigned as BrokerSpecificIntradayTradeId, e.g. a maximum of 7
            // gives "8".
            TradePackage_UTS package = new TradePackage_UTS { InfoXmlString = ServerSamples.TradeInfo(0, "D_UTS"), RecipientsXmlString = ServerSamples.Recipients, SwbmlXmlString = ServerSamples.Swbml };
            string created = service.CreateTrade_UTS(session, package);
            Assert.Equal(expectedLocalId.ToString(), ServerSamples.Field(created, "BrokerSpecificIntradayTradeId"));

            package.InfoXmlString = created.Replace("Call 4000 Mar27", "Put 3500 Jun27");
            // The package is reused with the returned info, so the save finds the created trade
            // and raises its modification id to 1.
            string saved = service.SaveTrade_UTS(session, package);
            Assert.Equal("1", ServerSamples.Field(saved, "MwAccessTradeModificationId"));

            TradePackage_UTS listed = service.GetLoginPackageDelta_UTS(session, new LoginDeltaRequest()).TradePackages.Single(t => ServerSamples.Field(t.InfoXmlString, "BrokerTradeId") == "D_UTS");
            Assert.Equal("Put 3500 Jun27", ServerSamples.Field(listed.InfoXmlString, "DealDescription"));
            Assert.True(listed.IsEnabled);

            // The UTS delete leaves the trade in the UTS login package and only marks it as
            // disabled.
            service.DeleteTrade_UTS(session, ServerSamples.OperationDate, expectedLocalId);
            Assert.False(service.GetLoginPackageDelta_UTS(session, new LoginDeltaRequest()).TradePackages.Single(t => ServerSamples.Field(t.InfoXmlString, "BrokerTradeId") == "D_UTS").IsEnabled);
        }

        [Fact]
        public void CreateDirectDeal_UTS_ThenSaveDirectDeal_UTS_AreReadBackWithTheirPrivateData()
        {
            // SendNotification is off, and the private data starts as v1.
            DirectDealPackage_UTS package = new DirectDealPackage_UTS { InfoXmlString = ServerSamples.TradeInfo(0, "D_DIRECT"), RecipientsXmlString = ServerSamples.Recipients, SwdmlXmlString = ServerSamples.Swbml, PrivateDataXmlString = "<PrivateData>v1</PrivateData>", SendNotification = false };
            string created = service.CreateDirectDeal_UTS(session, package);

            package.InfoXmlString = created;
            package.PrivateDataXmlString = "<PrivateData>v2</PrivateData>";
            // The save replaces the private data with v2 and raises the modification id to 1; the
            // deal is then read back from the trader's UTS package.
            service.SaveDirectDeal_UTS(session, package);

            DirectDealPackage_UTS listed = service.GetLoginPackageDeltaForTrader_UTS(session, new LoginDeltaRequest()).TradePackages.Single(t => ServerSamples.Field(t.InfoXmlString, "BrokerTradeId") == "D_DIRECT");
            Assert.Equal("<PrivateData>v2</PrivateData>", listed.PrivateDataXmlString);
            Assert.Equal("1", ServerSamples.Field(listed.InfoXmlString, "MwAccessTradeModificationId"));
        }

        [Fact]
        public void GetMainLegalEntities_ListsTheBicsOfStoredTrades()
        {
            int localId = nextLocalId();
            service.CreateTrade(session, localId, ServerSamples.Trade(localId, "D_LEGAL_ENTITIES"));

            // The BICs of both parties of the stored sample trade must be among the legal entities
            // returned.
            string[] bics = service.GetMainLegalEntities(session);
            Assert.Contains("BKONFRPPXXX", bics);
            Assert.Contains("BKTWGB2LXXX", bics);
        }

        [Fact]
        public void CreateTradeSet_ThenSaveTradeSet_AreReadBack_AndDeleteTradeSet_RemovesIt()
        {
            // Trade sets are named by a directory letter; a new set gets a five-letter id,
            // modification id A and the unknown state.
            string created = service.CreateTradeSet(session, "C", ServerSamples.TradeSet("C", "TS_SET"));
            Assert.Matches("^[A-Z]{5}$", ServerSamples.Field(created, "MwAccessTradeSetId"));
            Assert.Equal("A", ServerSamples.Field(created, "MwAccessTradeSetModificationId"));
            Assert.Equal(hidden(TradeState.ST_Unknown), ServerSamples.Field(created, "TradeSetState"));

            TradeSetPackage edited = ServerSamples.TradeSet("C", "TS_SET");
            edited.InfoString = created;
            edited.TradeSet_EQ_String = "<TradeSet_EQ_DataSet><Trade><Id>2</Id></Trade></TradeSet_EQ_DataSet>";
            // Trade set modification ids go by letters, so saving at A gives B.
            string saved = service.SaveTradeSet(session, "C", edited);
            Assert.Equal("B", ServerSamples.Field(saved, "MwAccessTradeSetModificationId"));

            TradeSetPackage readBack = service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TradeSetPackages.Single(t => t.TradeSetDirectoryName == "#C");
            Assert.Equal(saved, readBack.InfoString);
            Assert.Contains("<Id>2</Id>", readBack.TradeSet_EQ_String);

            // After the delete, the set no longer appears in the login package under #C.
            service.DeleteTradeSet(session, ServerSamples.OperationDate, "C");
            Assert.DoesNotContain(service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TradeSetPackages, t => t.TradeSetDirectoryName == "#C");
        }
    }
}
