/*
 * Checks the directory and static data the server takes from the helper program for the seeded
 * broker: participant lists and filters, address lists, legal entities, master confirmation names
 * and mappings, trading requests and clearing permissions. Two tests also check the rows the
 * refresh operations write, reading them back with the fixture's Column and Execute and named
 * parameters built by Login and bank. Expected values are the helper's seed data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.MarkitwireApi
{
    /// <summary>
    /// The platform's directory and static data as the server takes them from the helper program: participants,
    /// their address lists and legal entities, master confirmations, trading requests and clearing permissions.
    /// </summary>
    [Collection("MwAccessServer")]
    public class DirectoryTests : HelperProgramCalls
    {
        private static readonly Tuple<string, object> Login = Tuple.Create("@Login", (object)MwAccessServerFixture.SeededLogin);

        public DirectoryTests(MwAccessServerFixture fixture) : base(fixture)
        {
        }

        private static Tuple<string, object> bank(string code)
        {
            return Tuple.Create("@Bank", (object)code);
        }

        [Fact]
        public void Participants_AreTheHelpersBanksAndEndUsers_AndRefreshMyParticipantsInDB_TakesTheirRecipientsAndLegalEntities()
        {
            // Sorted before comparing, so the test does not depend on the order of the reply.
            Assert.Equal(new[] { "BANKONE", "BANKTHREE", "BANKTWO", "GAMMAFUND" }, service.GetParticipants(broker).OrderBy(p => p).ToArray());
            // The filter finds BANKONE through one of its legal entity BICs, while the
            // participant's own Bic, checked below, is a different one.
            Participant filtered = service.GetFilteredParticipants(broker, new[] { "BKONGB2LXXX" }).Single();
            Assert.Equal("BANKONE", filtered.BankCode);
            Assert.Equal("Bank One", filtered.BankName);
            Assert.Equal("BKONFRPPXXX", filtered.Bic);
            Assert.Equal("Equity Options", HelperProgramTests.Text(service.GetBankAddressList(broker, "BANKTWO"), "//GroupId"));
            // BANKONE has two legal entities in the seed.
            Assert.Equal(2, ServerSamples.Xml(service.GetBankLegalEntities(broker, "BANKONE")).SelectNodes("//LegalEntityBIC").Count);

            // The refresh writes the login's banks, their recipients and their legal entities into
            // the database.
            service.RefreshMyParticipantsInDB(broker);

            List<string> banks = MwAccessServerFixture.Column("SELECT BankCode FROM MwAccessLogin_Bank WHERE MwAccessLoginCode=@Login", Login);
            Assert.Contains("GAMMAFUND", banks);
            // A participant without legal entities is left out.
            Assert.DoesNotContain("BANKTHREE", banks);
            // The login's recipients are stored per bank, here one of GAMMAFUND's.
            Assert.Contains("Gina Park", MwAccessServerFixture.Column("SELECT RecipientName FROM MwAccessLogin_Recipient WHERE MwAccessLoginCode=@Login AND RecipientBankCode=@Bank", Login, bank("GAMMAFUND")));
            // The Recipient table is keyed by bank alone, not by login.
            List<string> bankOneRecipients = MwAccessServerFixture.Column("SELECT Name FROM Recipient WHERE BankCode=@Bank", bank("BANKONE"));
            Assert.Contains("EQD Desk", bankOneRecipients);
            // Robots (names starting with '*') are not recipients.
            Assert.DoesNotContain("*BANKONE Listener", bankOneRecipients);
            Assert.Contains("BKONGB2LXXX", MwAccessServerFixture.Column("SELECT LegalEntityBIC FROM Bank_LegalEntity WHERE BankCode=@Bank", bank("BANKONE")));
        }

        [Fact]
        public void RefreshParticipant_ReloadsTheBanksRecipientsForTheLogin()
        {
            // Removes the login's BANKTWO recipients first, so only the refresh can bring them
            // back.
            MwAccessServerFixture.Execute("DELETE FROM MwAccessLogin_Recipient WHERE MwAccessLoginCode=@Login AND RecipientBankCode=@Bank", Login, bank("BANKTWO"));

            service.RefreshParticipant(broker, "BANKTWO");

            // Ordered by name in SQL, so the array compares exactly.
            Assert.Equal(new[] { "Bob Smith", "Equity Options", "banktwo1" }, MwAccessServerFixture.Column("SELECT RecipientName FROM MwAccessLogin_Recipient WHERE MwAccessLoginCode=@Login AND RecipientBankCode=@Bank ORDER BY RecipientName", Login, bank("BANKTWO")));
        }

        [Fact]
        public void GetAgreements_TakesTheHelpersMasterConfirmation_AndAPairWithoutLiveTradingRequestGetsTheHelpersError()
        {
            // Asks for the product's agreements between the two BICs in the EU.
            GetAgreementsResponse agreements = service.GetAgreements(broker, "Index Option", "BKONFRPPXXX", "BKTWGB2LXXX", "EU");

            Assert.Null(agreements.Error);
            Assert.Equal(new[] { "ISDA2007EuropeanInterdealer" }, agreements.AgreementNames);
            // The agreement's date is stored under the pair of BICs and a derivative code for the
            // product.
            Assert.Equal(new[] { "2008-05-14" }, MwAccessServerFixture.Column("SELECT AgreementDate FROM SignedAgreement WHERE LegalEntityBIC__A=@A AND LegalEntityBIC__B=@B AND DerivativeCode=@Derivative",
                Tuple.Create("@A", (object)"BKONFRPPXXX"), Tuple.Create("@B", (object)"BKTWGB2LXXX"), Tuple.Create("@Derivative", (object)"EOP")));

            // This pair has no live trading request, so the helper answers with an error instead
            // of names.
            GetAgreementsResponse refused = service.GetAgreements(broker, "Index Option", "BKTWGB2LXXX", "GAMMUS33XXX", "EU");

            Assert.Contains("no Trading Permissions", refused.Error);
            Assert.Empty(refused.AgreementNames);
        }

        [Fact]
        public void MCAMappings_ParticipantInfo_AndClearingPermissions_AreTheHelpersStaticData()
        {
            // The mapping is asked for on behalf of the seeded firm's BIC, for a swap between the
            // two banks.
            string swapMapping = service.GetMCAMappings(broker, MwAccessServerFixture.SeededFirmBic, "Equity Index Swap", "BKONFRPPXXX", "BKTWGB2LXXX");
            Assert.Equal("ISDA2007EquityEuropean", HelperProgramTests.Text(swapMapping, "//masterConfirmation/masterConfirmationType"));

            string tradingRequests = service.GetParticipantInfo(broker, "BKONFRPPXXX");
            // The trading requests list BANKONE's counterparties in the helper's order.
            Assert.Equal(new[] { "BKTWGB2LXXX", "GAMMUS33XXX" }, ServerSamples.Xml(tradingRequests).SelectNodes("//sdapi_counterpartyBIC").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());

            // The clearing permissions name one clearing house for BANKONE.
            Assert.Equal("EUXCDEFFXXX", HelperProgramTests.Text(service.GetClearingPermissions(broker, "BKONFRPPXXX"), "//sdapi_clearingHouseBIC"));
        }
    }
}
