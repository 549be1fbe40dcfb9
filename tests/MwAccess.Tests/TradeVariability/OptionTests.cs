/*
 * Tests of the equity share option model. Saved builds a call on 1000 options struck at 55.5 with
 * a premium of 2350, which is 1000 × 2.35. Most tests build its typed instance, edit the
 * __._EQ_._OP_ branch and check computed values or SWBML text under Supplement. One theory instead
 * creates new trades through TradeDocuments.New and reads a settlement currency from them.
 * Product, Supplement and Saved are internal because SavedTradeTests reuses them.
 */
using System;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>An equity share option (EU, 2007 agreement) read from, and written back to, its SWBML.</summary>
	public class OptionTests
	{
		/// <summary>
		/// equityValuation carries the id valuationDate, which the settlement date's relative date
		/// of 2 currency business days points to.
		/// </summary>
		internal const string Product =
			"<equityOptionTransactionSupplement><buyerPartyReference href='partyA'/><sellerPartyReference href='partyB'/><optionType>Call</optionType>" +
			"<underlyer><singleUnderlyer><equity><instrumentId instrumentIdScheme='http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0'>TOTF.PA</instrumentId></equity></singleUnderlyer></underlyer>" +
			"<equityExercise><equityAmericanExercise>" +
			"<commencementDate><adjustableDate><unadjustedDate>2024-03-15</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></commencementDate>" +
			"<expirationDate><adjustableDate><unadjustedDate>2024-12-20</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></expirationDate>" +
			"<equityExpirationTimeType>AsSpecifiedInMasterConfirmation</equityExpirationTimeType></equityAmericanExercise>" +
			"<automaticExercise>true</automaticExercise><equityValuation id='valuationDate'/>" +
			"<settlementDate><relativeDate><periodMultiplier>2</periodMultiplier><period>D</period><dayType>CurrencyBusiness</dayType><businessDayConvention>NotApplicable</businessDayConvention><dateRelativeTo href='valuationDate'/></relativeDate></settlementDate>" +
			"<settlementCurrency>EUR</settlementCurrency><settlementType>Physical</settlementType></equityExercise>" +
			"<strike><strikePrice>55.5</strikePrice><currency>EUR</currency></strike><numberOfOptions>1000</numberOfOptions>" +
			"<equityPremium><payerPartyReference href='partyA'/><receiverPartyReference href='partyB'/><paymentAmount><currency>EUR</currency><amount>2350</amount></paymentAmount>" +
			"<paymentDate><adjustableDate><unadjustedDate>2024-03-19</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></paymentDate>" +
			"<pricePerOption><currency>EUR</currency><amount>2.35</amount></pricePerOption></equityPremium>" +
			"<exchangeLookAlike>true</exchangeLookAlike><methodOfAdjustment>OptionsExchange</methodOfAdjustment><optionEntitlement>1</optionEntitlement>" +
			"</equityOptionTransactionSupplement>";

		/// <summary>
		/// XPath prefix of the supplement node, ending in a slash so that relative paths can be
		/// appended directly.
		/// </summary>
		internal const string Supplement = "SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/";

		/// <summary>
		/// The details document is an empty swbEquityOptionDetails element, and no Info data is
		/// passed.
		/// </summary>
		internal static TradeDocuments Saved() => TradeDocuments.Saved(new ReferenceData(), "Equity Share Option", "EQ_OP_SH_EU_2007", "ISDA2007OPEU", "TOTF.PA",
			Product, "<swbEquityOptionDetails/>");

		/// <summary>
		/// 1500 options × 1.2345 = 1851.75. The node must hold the text 1851.75, with no trailing
		/// zeros.
		/// </summary>
		[Fact]
		public void ThePremium_IsTheNumberOfOptionsTimesThePricePerOption()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_OP_ option = instance.__._EQ_._OP_;

			option.NumberOfOptions.ValueInteger = 1500;
			option.PricePerOptionValue.ValueDecimal = 1.2345m;

			Assert.Equal(1851.75m, option.PaymentAmountValue.ValueDecimal);
			Assert.Equal("1851.75", trade.SwbmlText(Supplement + "equityPremium/paymentAmount/amount"));
		}

		/// <summary>
		/// The argument of Compute decides whether an existing payment date is replaced. The saved
		/// premium date is kept first, then recomputed from the trade date.
		/// </summary>
		[Fact]
		public void ThePremiumPaymentDate_FollowsTheTradeDateByTheExchangesSettlementDelay()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			var paymentDate = instance.__._EQ_._OP_._PaymentDate_._UnadjustedDate.UnadjustedDate;

			// A date already set stays unless overwritten (as the client does for a trade cloned on another day).
			paymentDate.Compute(false);
			Assert.Equal(new DateTime(2024, 3, 19), paymentDate.ValueDate);

			// Trade date Friday 2024-03-15, Euronext Paris settles in 3 working days: Wednesday 2024-03-20.
			paymentDate.Compute(true);
			Assert.Equal("2024-03-20", trade.SwbmlText(Supplement + "equityPremium/paymentDate/adjustableDate/unadjustedDate"));
		}

		/// <summary>
		/// The economical quantity is set to zero before delta cross is switched on. A cross
		/// quantity of 300 must then give a delta of 0 rather than fail.
		/// </summary>
		[Fact]
		public void TheDeltaCrossQuantity_OfATradeWithoutOptions_GivesADeltaOfZero()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_OP_SH_ shareOption = instance.__._EQ_._OP_._SH_;
			shareOption.__EQ_OP_.EconomicalQuantity.ValueInteger = 0;
			shareOption.DeltaCross.ValueBoolean = true;

			shareOption._DeltaCross_.Quantity.ValueInteger = 300;

			Assert.Equal(0m, shareOption._DeltaCross_.DeltaInPercent.ValueDecimal);
		}

		/// <summary>
		/// Runs once for a share option and once for an index option. After the option sub-type is
		/// emptied, the cash settlement currency must still read USD.
		/// </summary>
		[Theory]
		[InlineData("Equity Share Option", "0005.HK")]
		[InlineData("Equity Index Option", ".HSI")]
		public void AnEmptiedOptionSubType_OfACashSettledAsianOption_LeavesItsSettlementCurrency(string productType, string ric)
		{
			var (_, instance) = TradeDocuments.New(new ReferenceData(), productType, ric, DateTime.Today.Year);
			__EQ_OP_ option = instance.__._EQ_._OP_;
			// When _SH_ is null, the index branch _IN_ is used. The cast gives both arms of the
			// conditional one common type.
			TypedPropertyInstance_WithValue optionSubType = option._SH_ != null
				? (TypedPropertyInstance_WithValue)option._SH_._AEJ_._OptionSubType_.OptionSubType
				: option._IN_._AEJ_._OptionSubType_.OptionSubType;

			optionSubType.Value = "";

			Assert.Equal("USD", option._SettlementType_._SettlementCash_.SettlementCurrency.Value);
		}

		/// <summary>
		/// The saved option already has an underlying. Switching its product type to a swap must be
		/// cancelled, with exactly one message in the RuleMessages scope.
		/// </summary>
		[Fact]
		public void ChangingTheProductTypeOnceAnUnderlyingIsChosen_IsRefused()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			using (RuleMessages messages = new RuleMessages())
			{
				bool cancelled = instance._ProductTypeSelecting_.ProductTypeName.BeforeChanging("Equity Share Option", "Equity Share Swap");

				Assert.True(cancelled);
				Assert.Single(messages);
			}
		}
	}
}
