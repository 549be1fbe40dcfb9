/*
 * Tests for an index volatility swap that load a saved trade, build its document instance, and
 * check the cap derivation, the SWBML written back, and the rules that refuse a valuation date or
 * a cap factor. Each test builds a fresh trade from Saved(), so no setting leaks into another
 * test. Values written to the SWBML are read back through SwbmlText using the Volatility path
 * prefix. Refusals are tested with BeforeChanging, which returns true when the new value is
 * rejected, while a RuleMessages scope counts the messages raised.
 */
using System;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>An index volatility swap (VO, EU) read from, and written back to, its SWBML.</summary>
	public class VolatilitySwapTests
	{
		/// <summary>
		/// Starts with the specific cap off, a cap factor of 2.5, a strike of 20 and a vega
		/// notional of 100000.
		/// </summary>
		const string Product =
			"<swVolatilitySwapTransactionSupplement><swVolatilityLeg id='volatilityLeg'><payerPartyReference href='partyB'/><receiverPartyReference href='partyA'/>" +
			"<underlyer><singleUnderlyer><index><instrumentId instrumentIdScheme='http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0'>.STOXX50E</instrumentId></index></singleUnderlyer></underlyer>" +
			"<settlementType>Cash</settlementType><settlementDate><relativeDate><periodMultiplier>2</periodMultiplier><period>D</period><dayType>CurrencyBusiness</dayType>" +
			"<businessDayConvention>NotApplicable</businessDayConvention><dateRelativeTo href='valuationDate'/></relativeDate></settlementDate><settlementCurrency>EUR</settlementCurrency>" +
			"<valuation id='valuationDate'><valuationDate><adjustableDate><unadjustedDate>2024-12-20</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></valuationDate>" +
			"<futuresPriceValuation>false</futuresPriceValuation></valuation>" +
			"<swAmount><observationStartDate><adjustableDate><unadjustedDate>2024-03-15</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></observationStartDate>" +
			"<swVolatility><swInitialLevelSource determinationMethodScheme='http://www.fpml.org/coding-scheme/determination-method'>ClosingPrice</swInitialLevelSource>" +
			"<swExpectedN>195</swExpectedN><swVolatilityCap>false</swVolatilityCap><swVolatilityCapFactor>2.5</swVolatilityCapFactor>" +
			"<swVolatilityStrikePrice>20</swVolatilityStrikePrice><swVegaNotionalAmount>100000</swVegaNotionalAmount></swVolatility></swAmount>" +
			"</swVolatilityLeg></swVolatilitySwapTransactionSupplement>";

		const string Details = "<swbVolatilitySwapDetails><swbExpectedNOverride>false</swbExpectedNOverride></swbVolatilitySwapDetails>";

		/// <summary>
		/// Ends with a slash so an element name can be appended directly.
		/// </summary>
		internal const string Volatility = "SWBML/swbStructuredTradeDetails/FpML/trade/swVolatilitySwapTransactionSupplement/swVolatilityLeg/swAmount/swVolatility/";

		internal static TradeDocuments Saved() => TradeDocuments.Saved(new ReferenceData(), "Equity Index Volatility Swap", "EQ_VO_IN_EU_NONE", "ISDANONEVOEU", ".STOXX50E",
			Product, Details);

		[Fact]
		public void TheVolatilityCap_IsTheFactorTimesTheStrike()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_VO_ volatilitySwap = instance.__._EQ_._VO_;

			// Turning the cap on selects the _true_ branch, which holds the cap value and cap
			// factor read below.
			volatilitySwap.HasSpecificVolatilityCap.Value = "true";
			volatilitySwap.VolatilityStrike.ValueDecimal = 18m;

			// The cap is the factor times the strike: 2.5 × 18 = 45.
			Assert.Equal(45m, volatilitySwap._SpecificVolatilityCap_._true_.VolatilityCapValue.ValueDecimal);
			Assert.Equal("true", trade.SwbmlText(Volatility + "swVolatilityCap"));
			// The text is parsed with the invariant culture and compared as a number, so the check
			// does not depend on how many decimals are written or on the machine's culture.
			Assert.Equal(45m, decimal.Parse(trade.SwbmlText(Volatility + "swTotalVolatilityCap"), System.Globalization.CultureInfo.InvariantCulture));
		}

		[Fact]
		public void AValuationDateNotAfterTheObservationStart_IsRefused()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_VO_ volatilitySwap = instance.__._EQ_._VO_;
			// The observation start moves to 2024-06-14 before the messages scope opens, so only
			// the two valuation-date checks are counted.
			volatilitySwap._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate = new DateTime(2024, 6, 14);
			using (RuleMessages messages = new RuleMessages())
			{
				var valuationDate = volatilitySwap._ValuationDate_GuiOnly_.Date_GuiOnly;
				// A valuation date equal to the observation start is refused. A date one week
				// later is accepted, which leaves a single message.
				Assert.True(valuationDate.BeforeChanging("2024-12-20", "2024-06-14"));
				Assert.False(valuationDate.BeforeChanging("2024-12-20", "2024-06-21"));
				Assert.Single(messages);
			}
		}

		[Fact]
		public void ANonPositiveCapFactor_IsRefused()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_VO_ volatilitySwap = instance.__._EQ_._VO_;
			volatilitySwap.HasSpecificVolatilityCap.Value = "true";
			using (RuleMessages messages = new RuleMessages())
			{
				var capFactor = volatilitySwap._SpecificVolatilityCap_._true_.VolatilityCapFactor;
				// Both zero and an empty value are refused, and each adds a message. The change to
				// 3 is accepted, so two messages are expected.
				Assert.True(capFactor.BeforeChanging("2.5", "0"));
				Assert.True(capFactor.BeforeChanging("2.5", ""));
				Assert.False(capFactor.BeforeChanging("2.5", "3"));
				Assert.Equal(2, messages.Count);
			}
		}
	}
}
