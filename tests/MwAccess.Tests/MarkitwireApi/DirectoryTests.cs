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
        public DirectoryTests(MwAccessServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void Participants_AreTheHelpersBanksAndEndUsers_AndRefreshMyParticipantsInDB_TakesTheirRecipientsAndLegalEntities()
        {
            Assert.Equal(new[] { "BANKONE", "BANKTHREE", "BANKTWO", "GAMMAFUND" }, service.GetParticipants(broker).OrderBy(p => p).ToArray());
            Participant filtered = service.GetFilteredParticipants(broker, new[] { "BKONGB2LXXX" }).Single();
            Assert.Equal("BANKONE", filtered.BankCode);
            Assert.Equal("Bank One", filtered.BankName);
            Assert.Equal("BKONFRPPXXX", filtered.Bic);
            Assert.Equal("Equity Options", HelperProgramTests.Text(service.GetBankAddressList(broker, "BANKTWO"), "//GroupId"));
            Assert.Equal(2, ServerSamples.Xml(service.GetBankLegalEntities(broker, "BANKONE")).SelectNodes("//LegalEntityBIC").Count);

            service.RefreshMyParticipantsInDB(broker);

            List<string> banks = MwAccessServerFixture.Column("SELECT BankCode FROM MwAccessLogin_Bank WHERE MwAccessLoginCode='broker1'");
            Assert.Contains("GAMMAFUND", banks);
            // A participant without legal entities is left out.
            Assert.DoesNotContain("BANKTHREE", banks);
            Assert.Contains("Gina Park", MwAccessServerFixture.Column("SELECT RecipientName FROM MwAccessLogin_Recipient WHERE MwAccessLoginCode='broker1' AND RecipientBankCode='GAMMAFUND'"));
            List<string> bankOneRecipients = MwAccessServerFixture.Column("SELECT Name FROM Recipient WHERE BankCode='BANKONE'");
            Assert.Contains("EQD Desk", bankOneRecipients);
            // Robots (names starting with '*') are not recipients.
            Assert.DoesNotContain("*BANKONE Listener", bankOneRecipients);
            Assert.Contains("BKONGB2LXXX", MwAccessServerFixture.Column("SELECT LegalEntityBIC FROM Bank_LegalEntity WHERE BankCode='BANKONE'"));
        }

        [Fact]
        public void GetAgreements_TakesTheHelpersMasterConfirmation_AndAPairWithoutLiveTradingRequestGetsTheHelpersError()
        {
            GetAgreementsResponse agreements = service.GetAgreements(broker, "Index Option", "BKONFRPPXXX", "BKTWGB2LXXX", "EU");

            Assert.Null(agreements.Error);
            Assert.Equal(new[] { "ISDA2007EuropeanInterdealer" }, agreements.AgreementNames);
            Assert.Equal(new[] { "2008-05-14" }, MwAccessServerFixture.Column("SELECT AgreementDate FROM SignedAgreement WHERE LegalEntityBIC__A='BKONFRPPXXX' AND LegalEntityBIC__B='BKTWGB2LXXX' AND DerivativeCode='EOP'"));

            GetAgreementsResponse refused = service.GetAgreements(broker, "Index Option", "BKTWGB2LXXX", "GAMMUS33XXX", "EU");

            Assert.Contains("no Trading Permissions", refused.Error);
            Assert.Empty(refused.AgreementNames);
        }

        [Fact]
        public void MCAMappings_ParticipantInfo_AndClearingPermissions_AreTheHelpersStaticData()
        {
            string swapMapping = service.GetMCAMappings(broker, MwAccessServerFixture.SeededFirmBic, "Equity Index Swap", "BKONFRPPXXX", "BKTWGB2LXXX");
            Assert.Equal("ISDA2007EquityEuropean", HelperProgramTests.Text(swapMapping, "//masterConfirmation/masterConfirmationType"));

            string tradingRequests = service.GetParticipantInfo(broker, "BKONFRPPXXX");
            Assert.Equal(new[] { "BKTWGB2LXXX", "GAMMUS33XXX" }, ServerSamples.Xml(tradingRequests).SelectNodes("//sdapi_counterpartyBIC").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());

            Assert.Equal("EUXCDEFFXXX", HelperProgramTests.Text(service.GetClearingPermissions(broker, "BKONFRPPXXX"), "//sdapi_clearingHouseBIC"));
        }
    }
}
