using System;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>The two parties of a trade (one shared _Party definition, subscribed for A and for B) and the agreement they signed.</summary>
	public class PartiesTests
	{
		[Fact]
		public void EachPartysBankAndLegalEntity_GoToItsOwnNodes_AndFindTheAgreementTheySigned()
		{
			var (trade, instance) = TradeDocuments.New(new ReferenceData(), "Equity Share Option", "TOTF.PA");
			var partyA = instance._ProductTypeSelecting_._PartyA_._Party_;
			var partyB = instance._ProductTypeSelecting_._PartyB_._Party_;

			partyA.BankCode.Value = "BANKONE";
			partyA.LegalEntityBIC.Value = "BKONFRPPXXX";
			partyB.BankCode.Value = "BANKTWO";
			partyB.LegalEntityBIC.Value = "BKTWGB2LXXX";

			// Names follow the codes; each party's values land under its own party id and recipient.
			Assert.Equal("Bank One", partyA.BankName.Value);
			Assert.Equal("Bank Two London", partyB.LegalEntityName.Value);
			Assert.Equal("BKONFRPPXXX", trade.SwbmlText("SWBML/swbStructuredTradeDetails/FpML/party[@id='partyA']/partyId"));
			Assert.Equal("BANKTWO", trade.SwbmlText("SWBML/swbStructuredTradeDetails/FpML/party[@id='partyB']/partyName"));
			Assert.Equal("BANKONE", trade.Recipients.SelectSingleNode("Recipients/Recipient[@id='one']/ParticipantId").InnerText);
			Assert.Equal("BKTWGB2LXXX", trade.InfoText("PartyBLegalEntityBIC"));
			Assert.Equal("BKONFRPPXXX", (string)trade.Row["Party A"]);

			// The pair signed the 2007 European option agreement: it is chosen, with its date.
			var tail = instance._ProductTypeSelecting_._MasterAgreementSelecting_._Tail_;
			Assert.Equal("ISDA2007OPEU", tail.MasterAgreement.Value);
			Assert.Equal("2019-06-03", tail.AgreementSignedOn.Value);
			Assert.Null(partyA.LegalEntityName.ErrorMessage);

			var (_, reloaded) = trade.Reload();

			Assert.Equal("BANKTWO", reloaded._ProductTypeSelecting_._PartyB_._Party_.BankCode.Value);
			Assert.Equal("Bank One Paris", reloaded._ProductTypeSelecting_._PartyA_._Party_.LegalEntityName.Value);
			Assert.Equal("2019-06-03", reloaded._ProductTypeSelecting_._MasterAgreementSelecting_._Tail_.AgreementSignedOn.Value);
		}
	}
}
