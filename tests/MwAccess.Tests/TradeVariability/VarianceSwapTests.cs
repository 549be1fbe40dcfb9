/*
 * Tests load a saved index variance swap from its product and details XML, build its document type
 * instance, then edit fields and check both the rule values and the SWBML text written back. One
 * test checks that BeforeChanging refuses a zero volatility strike and collects one rule message.
 * Another builds a new trade on a shown window and checks where two controls are placed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>An index variance swap (EU, 2007 agreement) read from, and written back to, its SWBML; a new share one laid out on its tabs.</summary>
	public class VarianceSwapTests
	{
		/// <summary>
		/// The values agree with Details: the variance strike is 400 = 20², and the amount is 2500
		/// = 100000 vega / (2 × 20).
		/// </summary>
		internal const string Product =
			"<varianceSwapTransactionSupplement><buyerPartyReference href='partyA'/><sellerPartyReference href='partyB'/>" +
			"<varianceLeg><payerPartyReference href='partyB'/><receiverPartyReference href='partyA'/>" +
			"<underlyer><singleUnderlyer><index><instrumentId instrumentIdScheme='http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0'>.STOXX50E</instrumentId></index></singleUnderlyer></underlyer>" +
			"<equityValuation id='valuationDate'><valuationDate><adjustableDate><unadjustedDate>2024-12-20</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></valuationDate>" +
			"<futuresPriceValuation>true</futuresPriceValuation></equityValuation>" +
			"<equityAmount><paymentCurrency><currency>EUR</currency></paymentCurrency>" +
			"<variance><closingLevel>true</closingLevel><varianceAmount><currency>EUR</currency><amount>2500</amount></varianceAmount><varianceStrikePrice>400</varianceStrikePrice>" +
			"<expectedN>195</expectedN><varianceCap>false</varianceCap><vegaNotionalAmount>100000</vegaNotionalAmount></variance>" +
			"<cashSettlement>true</cashSettlement><cashSettlementPaymentDate><relativeDate><periodMultiplier>2</periodMultiplier><period>D</period><dayType>CurrencyBusiness</dayType>" +
			"<businessDayConvention>NotApplicable</businessDayConvention><dateRelativeTo href='valuationDate'/></relativeDate></cashSettlementPaymentDate>" +
			"<observationStartDate><adjustableDate><unadjustedDate>2024-03-15</unadjustedDate><dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></adjustableDate></observationStartDate>" +
			"</equityAmount></varianceLeg></varianceSwapTransactionSupplement>";

		/// <summary>
		/// This volatility strike of 20 is the old value that the refusal test passes to
		/// BeforeChanging.
		/// </summary>
		internal const string Details = "<swbVarianceSwapDetails><volatilityStrikePrice>20</volatilityStrikePrice><swbExpectedNOverride>false</swbExpectedNOverride></swbVarianceSwapDetails>";

		/// <summary>
		/// It ends in a slash so that a field name can be appended to form the path given to
		/// SwbmlText.
		/// </summary>
		internal const string Variance = "SWBML/swbStructuredTradeDetails/FpML/trade/varianceSwapTransactionSupplement/varianceLeg/equityAmount/variance/";

		/// <summary>
		/// A new ReferenceData is passed on each call, along with the product name, document type
		/// code, agreement and underlying.
		/// </summary>
		internal static TradeDocuments Saved() => TradeDocuments.Saved(new ReferenceData(), "Index Variance Swap", "EQ_VS_IN_EU_2007", "ISDA2007VSEU", ".STOXX50E",
			Product, Details);

		[Fact]
		public void TheVarianceStrikeAndAmount_DeriveFromTheVolatilityStrikeAndTheVega()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_VS_ varianceSwap = instance.__._EQ_._VS_;

			// A volatility strike of 22.5 should give a variance strike of 22.5² = 506.25.
			varianceSwap.VolatilityStrike.ValueDecimal = 22.5m;

			Assert.Equal(506.25m, varianceSwap.VarianceStrikePrice.ValueDecimal);
			// Checking the SWBML text as well shows that the rule writes the new value back into
			// the document, not only into the field.
			Assert.Equal("506.25", trade.SwbmlText(Variance + "varianceStrikePrice"));
			// Variance amount = vega / volatility strike / 2.
			Assert.Equal(2222.22m, varianceSwap.VarianceAmountValue.ValueDecimal);
			// 100000 / 22.5 / 2 = 2222.22…, so the expected amount is rounded to two places, in
			// the field and in the text.
			Assert.Equal("2222.22", trade.SwbmlText(Variance + "varianceAmount/amount"));
		}

		[Fact]
		public void AZeroVolatilityStrike_IsRefused()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			using (RuleMessages messages = new RuleMessages())
			{
				// BeforeChanging returns true for zero, refusing it, and false for 18, letting it
				// through. The messages collected during the using block number exactly one.
				Assert.True(instance.__._EQ_._VS_.VolatilityStrike.BeforeChanging("20", "0"));
				Assert.False(instance.__._EQ_._VS_.VolatilityStrike.BeforeChanging("20", "18"));
				Assert.Single(messages);
			}
		}

		[Fact]
		public void ANewEuropeanShareVarianceSwap_ShowsItsWorkingDaysToSettlementBelowItsAllDividendsBox()
		{
			XtraForm window = new XtraForm();
			XtraTabControl tabs = new XtraTabControl { Dock = DockStyle.Fill };
			window.Controls.Add(tabs);
			// The window is shown before the build so that controls get real positions. The using
			// block disposes of it afterwards.
			window.Show();
			using (window)
			{
				TradeDocuments trade = new TradeDocuments(new ReferenceData(), "Saved_NeverSentYet");
				DocumentTypeInstance instance = trade.Build(isNewTrade: true, form: window, tabControl: tabs);
				// The product type and Reuters code chosen here decide the document type code
				// checked below.
				instance._ProductTypeSelecting_.ProductTypeName.Value = "Share Variance Swap";
				instance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value = "TOTF.PA";
				__EQ_VS_ varianceSwap = instance.__._EQ_._VS_;
				Control allDividends = ((PropertyInstance_LabelAndControl)varianceSwap._SH_._AllDividends_.BooleanValue.PropertyInstance).ControlWithValue;
				Control periodMultiplier = ((PropertyInstance_LabelAndControl)varianceSwap.PeriodMultiplier.PropertyInstance).ControlWithValue;

				Assert.Equal("EQ_VS_SH_EU_2007", trade.InfoText("DocumentTypeCode"));
				// The same Left, with Top at or below Bottom, places the period multiplier under
				// the all dividends box. If that fails, the message reports both positions.
				Assert.Equal(allDividends.Left, periodMultiplier.Left);
				Assert.True(periodMultiplier.Top >= allDividends.Bottom, "Work. Days to Settl. at " + periodMultiplier.Top + ", All Dividends at " + allDividends.Top + "-" + allDividends.Bottom);
			}
		}
	}
}
