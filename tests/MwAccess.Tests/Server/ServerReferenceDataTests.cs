/*
 * Drives the server's reference data calls over a channel to the shared fixture server, logged in
 * as the seeded login. Results are checked in two ways: login-package XML is loaded into the typed
 * DataSets through read, and the SQLite file is queried directly through
 * MwAccessServerFixture.Column. Every test in the collection shares one database. Tests that
 * depend on earlier state therefore write that state first, and tests that add rows or triggers
 * remove them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.Server
{
    [Collection("MwAccessServer")]
    public class ServerReferenceDataTests
    {
        private readonly IMwAccessService service;
        private readonly ClientSession session;

        /// <summary>
        /// xunit builds a new instance for each test, so every test opens its own channel and a
        /// fresh session; Connect also stamps the client version on that session.
        /// </summary>
        public ServerReferenceDataTests(MwAccessServerFixture fixture)
        {
            service = fixture.CreateChannel();
            session = MwAccessServerFixture.Connect(service).ClientSession;
        }

        /// <summary>
        /// Loads a package's XML into the typed DataSet T. EnforceConstraints is turned off before
        /// ReadXml so that rows breaking the typed DataSet's keys or relations load instead of
        /// throwing a ConstraintException.
        /// </summary>
        private static T read<T>(XmlDocumentWithNameAndVersion package) where T : DataSet, new()
        {
            T dataSet = new T();
            dataSet.EnforceConstraints = false;
            dataSet.ReadXml(new StringReader(package.XmlDocument.OuterXml));
            return dataSet;
        }

        [Fact]
        public void GetLoginPackageDelta_WithNothingCached_ReturnsTheSeededReferenceData()
        {
            // A new request gives the server no cached versions, so each package comes back with
            // its document; each assertion below looks for one row the database script seeds.
            LoginPackageDelta package = service.GetLoginPackageDelta(session, new LoginDeltaRequest());

            BrokerActivity brokerActivity = read<BrokerActivity>(package.BrokerActivityPackage);
            Assert.Equal(MwAccessServerFixture.SeededFirmBic, brokerActivity.BrokerageFirm.Single().Bic);
            Assert.Equal(MwAccessServerFixture.SeededLogin, brokerActivity.Broker.Single().Code);

            TraderActivity_EQ traderActivity = read<TraderActivity_EQ>(package.TraderActivityPackage);
            Assert.Equal("Equity Index Option", traderActivity.ProductType.FindByCode("EIOP").Name);
            Assert.NotNull(traderActivity.Recipient.FindByBankCodeName("BANKONE", "EQD Desk"));

            Equity equity = read<Equity>(Assert.Single(package.UnderlyingDataSetPackages));
            Assert.Equal("EU", equity.Area.FindByCode("EU").Name);
            Assert.NotNull(equity.BusinessCenter.FindByCode("____"));
            Assert.Equal(10m, equity.Index.FindByReutersCode(".STOXX50E").FuturePointValue);

            LegalEntityAgreement agreements = read<LegalEntityAgreement>(package.LegalEntityAgreementPackage);
            Assert.Equal("EOP", agreements.ProductType.FindByMarkitwireName("Equity Share Option").DerivativeCode);
            Assert.NotEmpty(read<InterestLegRate>(package.InterestLegRatePackage).Area_Currency);
            Assert.NotEmpty(read<TradeSet_EQ>(package.TradeSet_EQPackage).DerivativeType);
        }

        [Fact]
        public void GetLoginPackageDelta_WithTheCurrentVersionsCached_SendsNoDocuments()
        {
            LoginPackageDelta first = service.GetLoginPackageDelta(session, new LoginDeltaRequest());
            // Only the BrokerActivity and LegalEntityAgreement versions are given.
            // LegalEntityAgreement comes back with its version and a null document, while
            // TraderActivity, whose version is left as a new request has it, still carries its
            // document.
            LoginDeltaRequest request = new LoginDeltaRequest
            {
                BrokerActivityFileVersion = first.BrokerActivityPackage.Version,
                LegalEntityAgreementFileVersion = first.LegalEntityAgreementPackage.Version,
            };

            LoginPackageDelta second = service.GetLoginPackageDelta(session, request);
            Assert.Null(second.LegalEntityAgreementPackage.XmlDocument);
            Assert.Equal(first.LegalEntityAgreementPackage.Version, second.LegalEntityAgreementPackage.Version);
            Assert.NotNull(second.TraderActivityPackage.XmlDocument);
        }

        [Fact]
        public void SaveFavoriteRecipient_ReplacesTheFirmsFavourites_AndMakesClientsReloadBrokerActivity()
        {
            // Two saves must raise the BrokerActivity version by exactly two, e.g. from 4 to 6;
            // asking with the old version makes the server send the document again.
            string before = service.GetLoginPackageDelta(session, new LoginDeltaRequest()).BrokerActivityPackage.Version;
            BrokerActivity favourites = new BrokerActivity();
            favourites.FavoriteRecipient.Rows.Add(newFavourite(favourites, "Alice Martin", "BANKONE", "EQD Desk"));
            service.SaveFavoriteRecipient(session, xml(favourites));

            BrokerActivity replaced = new BrokerActivity();
            replaced.FavoriteRecipient.Rows.Add(newFavourite(replaced, "Bob Smith", "BANKTWO", "Equity Options"));
            // The second save replaces rather than adds, so Single() below fails if Alice Martin's
            // row is still there.
            service.SaveFavoriteRecipient(session, xml(replaced));

            XmlDocumentWithNameAndVersion after = service.GetLoginPackageDelta(session, new LoginDeltaRequest { BrokerActivityFileVersion = before }).BrokerActivityPackage;
            Assert.Equal(int.Parse(before) + 2, int.Parse(after.Version));
            BrokerActivity.FavoriteRecipientRow favourite = read<BrokerActivity>(after).FavoriteRecipient.Single();
            Assert.Equal("Bob Smith", favourite.TraderName);
            Assert.Equal("Equity Options", favourite.RecipientName);
        }

        [Fact]
        public void SaveFavoriteRecipient_ThatTheDatabaseRefusesPartway_KeepsTheFormerFavourites()
        {
            BrokerActivity favourites = new BrokerActivity();
            favourites.FavoriteRecipient.Rows.Add(newFavourite(favourites, "Alice Martin", "BANKONE", "EQD Desk"));
            // Alice Martin is saved first, so the firm's favourites are known whatever earlier
            // tests in the shared database left behind.
            service.SaveFavoriteRecipient(session, xml(favourites));
            BrokerActivity replaced = new BrokerActivity();
            replaced.FavoriteRecipient.Rows.Add(newFavourite(replaced, "Bob Smith", "BANKTWO", "Equity Options"));

            // The database refuses the new favourite's row, written after the former one is deleted.
            MwAccessServerFixture.Execute("CREATE TRIGGER RefuseFavourite BEFORE INSERT ON FavoriteRecipient WHEN new.TraderName='Bob Smith' BEGIN SELECT RAISE(ABORT, 'refused'); END");
            // The trigger is dropped in finally, so a failing assertion cannot leave it refusing
            // inserts for later tests that share the database.
            try
            {
                Assert.Throws<FaultException>(() => service.SaveFavoriteRecipient(session, xml(replaced)));
            }
            finally
            {
                MwAccessServerFixture.Execute("DROP TRIGGER RefuseFavourite");
            }

            // Alice Martin's row must still be there, so the refused insert rolls back the delete
            // that ran before it.
            Assert.Equal(new[] { "Alice Martin" }, MwAccessServerFixture.Column("SELECT TraderName FROM FavoriteRecipient WHERE BrokerageFirmCode=@Firm", Tuple.Create("@Firm", (object)MwAccessServerFixture.SeededFirm)));
        }

        [Fact]
        public void SaveFavoriteRecipient_OfAnotherFirm_IsRefused()
        {
            BrokerActivity favourites = new BrokerActivity();
            BrokerActivity.FavoriteRecipientRow row = newFavourite(favourites, "Alice Martin", "BANKONE", "EQD Desk");
            // The row names a firm other than the session's seeded firm, which the server answers
            // with a fault carrying the exact message asserted below.
            row.BrokerageFirmCode = "OTHERFIRM";
            favourites.FavoriteRecipient.Rows.Add(row);

            FaultException fault = Assert.Throws<FaultException>(() => service.SaveFavoriteRecipient(session, xml(favourites)));
            Assert.Equal("Invalid BrokerageFirmCode inside table", fault.Message);
        }

        [Fact]
        public void CleanMwAccessLogin_BankFromUnknownBanks_DropsTheLoginsLinksToBanksNotListed()
        {
            string before = service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TraderActivityPackage.Version;

            // Only BANKONE is listed as known, so the seeded login's links to any other bank leave
            // the three link tables, its BANKONE links stay, and TraderActivity's version rises by
            // one.
            service.CleanMwAccessLogin_BankFromUnknownBanks(session, new List<Participant> { new Participant { BankCode = "BANKONE", BankName = "Bank One" } });

            Tuple<string, object> login = Tuple.Create("@Login", (object)MwAccessServerFixture.SeededLogin);
            Assert.Equal(new[] { "BANKONE" }, MwAccessServerFixture.Column("SELECT BankCode FROM MwAccessLogin_Bank WHERE MwAccessLoginCode=@Login", login));
            Assert.Equal(new[] { "BANKONE" }, MwAccessServerFixture.Column("SELECT RecipientBankCode FROM MwAccessLogin_Recipient WHERE MwAccessLoginCode=@Login", login));
            Assert.Equal(new[] { "BANKONE" }, MwAccessServerFixture.Column("SELECT BankCode FROM MwAccessLogin_Bank_LegalEntity WHERE MwAccessLoginCode=@Login", login));
            Assert.Equal(int.Parse(before) + 1, int.Parse(service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TraderActivityPackage.Version));
        }

        [Fact]
        public void CleanMwAccessLogin_BankFromUnknownBanks_ThatTheDatabaseRefusesPartway_LeavesEveryLinkAndTheVersionAsTheyWere()
        {
            // Links of bankone1 to both banks, so the seeded login's links stay as the case above expects them.
            Tuple<string, object> login = Tuple.Create("@Login", (object)"bankone1");
            // bankone1 makes the clean call, while the seeded session is used only to read the
            // TraderActivity version.
            ClientSession bankOne = MwAccessServerFixture.Connect(service, "bankone1", "bankone1pwd").ClientSession;
            // Each entry holds a bank code, a recipient name and a legal entity BIC, written
            // straight into the three link tables so that bankone1 has links to both banks.
            foreach (string[] link in new[] { new[] { "BANKONE", "EQD Desk", "BKONFRPPXXX" }, new[] { "BANKTWO", "Equity Options", "BKTWGB2LXXX" } })
            {
                Tuple<string, object> bank = Tuple.Create("@Bank", (object)link[0]);
                MwAccessServerFixture.Execute("INSERT INTO MwAccessLogin_Bank VALUES (@Login, @Bank)", login, bank);
                MwAccessServerFixture.Execute("INSERT INTO MwAccessLogin_Recipient VALUES (@Login, @Bank, @Recipient)", login, bank, Tuple.Create("@Recipient", (object)link[1]));
                MwAccessServerFixture.Execute("INSERT INTO MwAccessLogin_Bank_LegalEntity VALUES (@Login, @Bank, @Bic)", login, bank, Tuple.Create("@Bic", (object)link[2]));
            }
            string[] banks = { "BANKONE", "BANKTWO" };
            string before = service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TraderActivityPackage.Version;

            // The database refuses to drop the login's bank links, the last table written (children first).
            MwAccessServerFixture.Execute("CREATE TRIGGER RefuseBankLink BEFORE DELETE ON MwAccessLogin_Bank WHEN old.MwAccessLoginCode='bankone1' BEGIN SELECT RAISE(ABORT, 'refused'); END");
            // The assertions run inside try, so they see the refused state before finally removes
            // the trigger and the seeded links.
            try
            {
                Assert.Throws<FaultException>(() => service.CleanMwAccessLogin_BankFromUnknownBanks(bankOne, new List<Participant> { new Participant { BankCode = "BANKONE", BankName = "Bank One" } }));

                Assert.Equal(banks, MwAccessServerFixture.Column("SELECT BankCode FROM MwAccessLogin_Bank WHERE MwAccessLoginCode=@Login ORDER BY BankCode", login));
                Assert.Equal(banks, MwAccessServerFixture.Column("SELECT DISTINCT RecipientBankCode FROM MwAccessLogin_Recipient WHERE MwAccessLoginCode=@Login ORDER BY RecipientBankCode", login));
                Assert.Equal(banks, MwAccessServerFixture.Column("SELECT DISTINCT BankCode FROM MwAccessLogin_Bank_LegalEntity WHERE MwAccessLoginCode=@Login ORDER BY BankCode", login));
                // The version must also be unchanged, so the version bump is undone together with
                // the refused deletes.
                Assert.Equal(before, service.GetLoginPackageDelta(session, new LoginDeltaRequest()).TraderActivityPackage.Version);
            }
            finally
            {
                // The trigger is dropped first because it would otherwise refuse the cleanup's own
                // delete from MwAccessLogin_Bank.
                MwAccessServerFixture.Execute("DROP TRIGGER RefuseBankLink");
                foreach (string table in new[] { "MwAccessLogin_Bank", "MwAccessLogin_Recipient", "MwAccessLogin_Bank_LegalEntity" })
                    MwAccessServerFixture.Execute("DELETE FROM " + table + " WHERE MwAccessLoginCode=@Login", login);
            }
        }

        /// <summary>
        /// Builds a favourite row for the seeded firm. The BIC follows the bank, BANKONE giving
        /// BKONFRPPXXX and any other bank BKTWGB2LXXX. The fixed LastTimeUsed keeps the rows
        /// identical from run to run.
        /// </summary>
        private BrokerActivity.FavoriteRecipientRow newFavourite(BrokerActivity dataSet, string trader, string bank, string recipient)
        {
            BrokerActivity.FavoriteRecipientRow row = dataSet.FavoriteRecipient.NewFavoriteRecipientRow();
            row.BrokerageFirmCode = MwAccessServerFixture.SeededFirm;
            row.TraderName = trader;
            row.BankCode = bank;
            row.LegalEntityBIC = bank == "BANKONE" ? "BKONFRPPXXX" : "BKTWGB2LXXX";
            row.RecipientName = recipient;
            row.LastTimeUsed = new DateTime(2026, 1, 5, 10, 0, 0);
            return row;
        }

        /// <summary>
        /// Serialises the DataSet with WriteXml, data only and no schema, as the string
        /// SaveFavoriteRecipient takes.
        /// </summary>
        private static string xml(DataSet dataSet)
        {
            StringWriter writer = new StringWriter();
            dataSet.WriteXml(writer);
            return writer.ToString();
        }
    }
}
