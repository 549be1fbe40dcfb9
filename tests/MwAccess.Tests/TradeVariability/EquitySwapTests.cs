/*
 * Tests of the equity share swap model. Each test builds a trade from saved SWBML product, details
 * and Info strings through TradeDocuments.Saved, then calls Build to get its typed instance. It
 * edits properties on the instance's __._EQ_._SW_ branch and checks both the typed values and the
 * node text under the return leg. Saved gives a list-date-entry swap. savedParameterDriven turns
 * the same Product text into a parameter-driven swap by exact text replacement, so each replaced
 * fragment must match Product character for character. Saved and ReturnLeg are internal because
 * SavedTradeTests reuses them.
 */
using System;
using System.Linq;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>An equity share swap (EU, 2009 agreement) read from, and written back to, its SWBML and Info documents.</summary>
	public class EquitySwapTests
	{
		/// <summary>
		/// The FpML product held under the trade node. The interest leg takes its notional and
		/// payment currency by href from the ids equityNotionalAmount and equityPaymentCurrency,
		/// which are defined in the return leg. The return leg holds 20000 shares at an initial net
		/// price of 57.5, and its notional of 1150000 is 57.5 × 20000, the relation the notional
		/// tests recompute. The id attributes on dates are the targets that savedParameterDriven's
		/// relative dates point to.
		/// </summary>
		const string Product =
			"<equitySwapTransactionSupplement><interestLeg legIdentifier='interestLeg'><payerPartyReference href='partyA' />" +
			"<receiverPartyReference href='partyB' /><interestLegCalculationPeriodDates id='interestCalcPeriodDates'><effectiveDate id='interestEffectiveDate'>" +
			"<adjustableDate><unadjustedDate>2024-03-20</unadjustedDate><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention><businessCenters>" +
			"<businessCenter>FRPA</businessCenter></businessCenters></dateAdjustments></adjustableDate></effectiveDate>" +
			"<terminationDate id='interestTerminationDate'><adjustableDate><unadjustedDate>2025-03-17</unadjustedDate><dateAdjustments>" +
			"<businessDayConvention>FOLLOWING</businessDayConvention><businessCenters><businessCenter>FRPA</businessCenter></businessCenters></dateAdjustments>" +
			"</adjustableDate></terminationDate><interestLegResetDates><calculationPeriodDatesReference href='interestCalcPeriodDates' />" +
			"<resetRelativeTo>CalculationPeriodStartDate</resetRelativeTo><fixingDates><adjustableDates><dateAdjustments>" +
			"<businessDayConvention>PRECEDING</businessDayConvention><businessCenters><businessCenter>FRPA</businessCenter></businessCenters></dateAdjustments>" +
			"</adjustableDates></fixingDates></interestLegResetDates><interestLegPaymentDates id='interestLegPaymentDates'><adjustableDates><dateAdjustments>" +
			"<businessDayConvention>FOLLOWING</businessDayConvention><businessCenters><businessCenter>FRPA</businessCenter></businessCenters></dateAdjustments>" +
			"</adjustableDates></interestLegPaymentDates></interestLegCalculationPeriodDates><notional><amountRelativeTo href='equityNotionalAmount' /></notional>" +
			"<interestAmount><paymentCurrency href='equityPaymentCurrency' /><referenceAmount>StandardISDA</referenceAmount></interestAmount><interestCalculation>" +
			"<floatingRateCalculation id='interestLegFloatingRateCalculation'><floatingRateIndex>EUR-EURIBOR-Telerate</floatingRateIndex><indexTenor>" +
			"<periodMultiplier>1</periodMultiplier><period>M</period></indexTenor><spreadSchedule><initialValue>0.0045</initialValue></spreadSchedule>" +
			"</floatingRateCalculation><dayCountFraction>ACT/360</dayCountFraction></interestCalculation></interestLeg><returnLeg legIdentifier='returnLeg'>" +
			"<payerPartyReference href='partyB' /><receiverPartyReference href='partyA' /><effectiveDate id='equityEffectiveDate'><adjustableDate>" +
			"<unadjustedDate>2024-03-15</unadjustedDate><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention></dateAdjustments>" +
			"</adjustableDate></effectiveDate><terminationDate><adjustableDate><unadjustedDate>2025-03-17</unadjustedDate><dateAdjustments>" +
			"<businessDayConvention>FOLLOWING</businessDayConvention></dateAdjustments></adjustableDate></terminationDate><underlyer><singleUnderlyer><equity>" +
			"<instrumentId instrumentIdScheme='http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0'>TOTF.PA</instrumentId></equity>" +
			"<openUnits>20000</openUnits></singleUnderlyer></underlyer><rateOfReturn><initialPrice><netPrice><currency>EUR</currency><amount>57.5</amount>" +
			"<priceExpression>AbsoluteTerms</priceExpression></netPrice></initialPrice><notionalReset>true</notionalReset><valuationPriceInterim>" +
			"<determinationMethod>PriceAtValuationTime</determinationMethod><valuationRules><valuationDates id='interimValuationDate'><adjustableDates>" +
			"<dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention></dateAdjustments></adjustableDates></valuationDates>" +
			"<valuationTimeType>AsSpecifiedInMasterConfirmation</valuationTimeType></valuationRules></valuationPriceInterim><valuationPriceFinal>" +
			"<determinationMethod>HedgeExecution</determinationMethod><valuationRules><valuationDate id='finalValuationDate'><adjustableDate>" +
			"<unadjustedDate>2025-03-17</unadjustedDate><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention></dateAdjustments>" +
			"</adjustableDate></valuationDate><valuationTimeType>AsSpecifiedInMasterConfirmation</valuationTimeType></valuationRules></valuationPriceFinal>" +
			"<paymentDates><paymentDatesInterim><adjustableDates><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention><businessCenters>" +
			"<businessCenter>FRPA</businessCenter></businessCenters></dateAdjustments></adjustableDates></paymentDatesInterim><paymentDateFinal><adjustableDate>" +
			"<unadjustedDate>2025-03-20</unadjustedDate><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention><businessCenters>" +
			"<businessCenter>FRPA</businessCenter></businessCenters></dateAdjustments></adjustableDate></paymentDateFinal></paymentDates></rateOfReturn>" +
			"<notional id='equityNotionalAmount'><notionalAmount><currency>EUR</currency><amount>1150000</amount></notionalAmount></notional><amount>" +
			"<paymentCurrency id='equityPaymentCurrency'><currency>EUR</currency></paymentCurrency><referenceAmount>StandardISDA</referenceAmount>" +
			"<cashSettlement>true</cashSettlement></amount><return><returnType>Total</returnType><dividendConditions><dividendPaymentDate>" +
			"<dividendDateReference>CashSettlementPaymentDate</dividendDateReference></dividendPaymentDate>" +
			"<determinationMethod>SettlementCurrency</determinationMethod><declaredCashDividendPercentage>1.0</declaredCashDividendPercentage>" +
			"<nonCashDividendTreatment>PotentialAdjustmentEvent</nonCashDividendTreatment></dividendConditions></return>" +
			"<notionalAdjustments>Standard</notionalAdjustments></returnLeg></equitySwapTransactionSupplement>";

		/// <summary>
		/// Scheduling flags of the swap details. The word ListDateEntry selects the list-date
		/// branch of the scheduling method, and savedParameterDriven replaces only that word, with
		/// ParameterDriven.
		/// </summary>
		const string Details =
			"<swbEquitySwapDetails><swbBulletIndicator>false</swbBulletIndicator><swbInterestLegDriven>false</swbInterestLegDriven>" +
			"<swbSchedulingMethod>ListDateEntry</swbSchedulingMethod><swbFixedRateIndicator>false</swbFixedRateIndicator></swbEquitySwapDetails>";

		/// <summary>
		/// Info data passed to Saved. It holds a payment offset of 3, one-month payment frequencies
		/// for both legs and an offset of -2 between interest payment and fixing dates, as its
		/// element names give them.
		/// </summary>
		const string InfoData =
			"<swbBulletIndicator>false</swbBulletIndicator><swbPaymentDateOffset>3</swbPaymentDateOffset><swbScheduleFrequencies><swbReturnLegPaymentDate>" +
			"<periodMultiplier>1</periodMultiplier><period>M</period></swbReturnLegPaymentDate><swbInterestLegPaymentDate><periodMultiplier>1</periodMultiplier>" +
			"<period>M</period></swbInterestLegPaymentDate><returnLeg>15</returnLeg></swbScheduleFrequencies>" +
			"<interestLegPaymentDateToFixingDateOffset>-2</interestLegPaymentDateToFixingDateOffset>";

		/// <summary>
		/// XPath prefix of the return leg in the saved SWBML. Callers append a relative path
		/// straight after it, so it must keep its closing slash.
		/// </summary>
		internal const string ReturnLeg = "SWBML/swbStructuredTradeDetails/FpML/trade/equitySwapTransactionSupplement/returnLeg/";

		/// <summary>
		/// Returns a list-date-entry swap made from the three strings above with fresh reference
		/// data, then sets EQ_SW_MonetaryDesignatedMatutity in Info to 1m. That node must already
		/// exist in the Info document, or SelectSingleNode returns null and the assignment throws.
		/// </summary>
		internal static TradeDocuments Saved()
		{
			// The document type code and instrument code passed here are the ones
			// ASavedTrade_IsReadFromItsXml reads back from the built instance.
			TradeDocuments trade = TradeDocuments.Saved(new ReferenceData(), "Equity Share Swap", "EQ_SW_SH_EU_2009", "ISDA2009SWEU", "TOTF.PA",
				Product, Details, InfoData);
			trade.Info.SelectSingleNode("XML/EQ_SW_MonetaryDesignatedMatutity").InnerText = "1m";
			return trade;
		}

		/// <summary>
		/// A saved parameter-driven swap, as the program wrote it while that scheduling method could still be chosen: its
		/// interim valuation dates run periodically, its interim payments follow them, and its Info data keeps the
		/// schedule dates its grids show.
		/// </summary>
		static TradeDocuments savedParameterDriven()
		{
			// The business-center fragment exactly as it appears in Product. Each Replace below
			// embeds it in the text it searches for; a mismatch would leave Product unchanged
			// without any error.
			const string centers = "<businessCenters><businessCenter>FRPA</businessCenter></businessCenters>";
			// Builds a relative date of multiplier days of dayType, adjusted by convention,
			// counted from the element whose id is relativeTo. For example, -2 days from
			// interestLegPaymentDates gives the fixing dates.
			string relativeDate(string name, string multiplier, string dayType, string convention, string businessCenters, string relativeTo) =>
				"<" + name + "><periodMultiplier>" + multiplier + "</periodMultiplier><period>D</period><dayType>" + dayType + "</dayType><businessDayConvention>" +
				convention + "</businessDayConvention>" + businessCenters + "<dateRelativeTo href='" + relativeTo + "' /></" + name + ">";
			// Builds a periodic schedule every 3 months. Its start and end are zero-day offsets
			// from the ids start and end, it rolls on rollConvention and is adjusted FOLLOWING
			// with the given business centers.
			string periodicDates(string dayType, string start, string end, string rollConvention, string businessCenters) =>
				"<periodicDates><calculationStartDate>" + relativeDate("relativeDate", "0", dayType, "NotApplicable", "", start) + "</calculationStartDate><calculationEndDate>" +
				relativeDate("relativeDate", "0", dayType, "NotApplicable", "", end) + "</calculationEndDate><calculationPeriodFrequency><periodMultiplier>3</periodMultiplier>" +
				"<period>M</period><rollConvention>" + rollConvention + "</rollConvention></calculationPeriodFrequency><calculationPeriodDatesAdjustments>" +
				"<businessDayConvention>FOLLOWING</businessDayConvention>" + businessCenters + "</calculationPeriodDatesAdjustments></periodicDates>";
			// Wraps each given date in its own unadjustedDate element under name, followed by a
			// NotApplicable adjustment. With no dates it yields only the adjustment.
			string dates(string name, params string[] unadjustedDates) => "<" + name + ">" + string.Concat(unadjustedDates.Select(date => "<unadjustedDate>" + date + "</unadjustedDate>")) +
				"<dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments></" + name + ">";
			// Rewrites the list-date product into the parameter-driven form by five replacements.
			// The fixings become a 3-month reset set -2 days from the interest payment dates, and
			// the interest payments become periodic between the interest effective and termination
			// dates. The interim valuations become periodic on roll day 15, and the interim and
			// final payments fall 3 days after the interim and final valuation dates. The interim
			// valuation schedule both starts and ends on equityEffectiveDate, which the
			// bullet-equity test then sees rewritten.
			string product = Product
				.Replace("<resetRelativeTo>CalculationPeriodStartDate</resetRelativeTo><fixingDates><adjustableDates><dateAdjustments><businessDayConvention>PRECEDING</businessDayConvention>" +
					centers + "</dateAdjustments></adjustableDates></fixingDates>", "<resetFrequency><periodMultiplier>3</periodMultiplier><period>M</period></resetFrequency><fixingDates>" +
					relativeDate("relativeDate", "-2", "CurrencyBusiness", "PRECEDING", centers, "interestLegPaymentDates") + "</fixingDates>")
				.Replace("<interestLegPaymentDates id='interestLegPaymentDates'><adjustableDates><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention>" + centers +
					"</dateAdjustments></adjustableDates>", "<interestLegPaymentDates id='interestLegPaymentDates'>" +
					periodicDates("CurrencyBusiness", "interestEffectiveDate", "interestTerminationDate", "NONE", centers))
				.Replace("<adjustableDates><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention></dateAdjustments></adjustableDates></valuationDates>",
					periodicDates("ExchangeBusiness", "equityEffectiveDate", "equityEffectiveDate", "15", "") + "</valuationDates>")
				.Replace("<paymentDatesInterim><adjustableDates><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention>" + centers +
					"</dateAdjustments></adjustableDates></paymentDatesInterim>",
					"<paymentDatesInterim>" + relativeDate("relativeDates", "3", "CurrencyBusiness", "FOLLOWING", centers, "interimValuationDate") + "</paymentDatesInterim>")
				.Replace("<paymentDateFinal><adjustableDate><unadjustedDate>2025-03-20</unadjustedDate><dateAdjustments><businessDayConvention>FOLLOWING</businessDayConvention>" +
					centers + "</dateAdjustments></adjustableDate></paymentDateFinal>",
					"<paymentDateFinal>" + relativeDate("relativeDate", "3", "CurrencyBusiness", "FOLLOWING", centers, "finalValuationDate") + "</paymentDateFinal>");
			// Saves the rewritten product with ParameterDriven details and Info schedule dates:
			// three interim valuation dates, three equity payment dates, four fixing dates and
			// three interest payment dates. Each date is unadjusted, with a NotApplicable
			// adjustment.
			TradeDocuments trade = TradeDocuments.Saved(new ReferenceData(), "Equity Share Swap", "EQ_SW_SH_EU_2009", "ISDA2009SWEU", "TOTF.PA",
				product, Details.Replace("ListDateEntry", "ParameterDriven"),
				"<swbBulletIndicator>false</swbBulletIndicator><swbPaymentDateOffset>3</swbPaymentDateOffset><swbScheduleDates>" +
				dates("swbValuationDatesInterim", "2024-06-17", "2024-09-16", "2024-12-16") + dates("swbEquityLegPaymentDates", "2024-06-20", "2024-09-19", "2024-12-19") +
				dates("swbFixingDates", "2024-03-13", "2024-06-13", "2024-09-12", "2024-12-12") + dates("swbInterestLegPaymentDates", "2024-06-17", "2024-09-16", "2024-12-16") +
				"</swbScheduleDates>");
			// Both periodicity nodes are set to 3m, in line with the 3-month frequencies written
			// into the product.
			trade.Info.SelectSingleNode("XML/EQ_SW_EquityLegPeriodicity").InnerText = "3m";
			trade.Info.SelectSingleNode("XML/EQ_SW_MonetaryDesignatedMatutity").InnerText = "3m";
			return trade;
		}

		/// <summary>
		/// Loading must fill the schedule grids from the Info schedule dates without touching Info.
		/// The interim valuation grid gets the three saved dates in their order, and the fixing
		/// grid gets four rows.
		/// </summary>
		[Fact]
		public void ASavedParameterDrivenSwap_ShowsTheScheduleDatesOfItsInfoData()
		{
			TradeDocuments trade = savedParameterDriven();
			// Captured before Build, so that any write to Info while the trade loads shows up as a
			// difference in the last assertion.
			string info = trade.Info.OuterXml;

			DocumentTypeInstance instance = trade.Build();

			var parameterDriven = instance.__._EQ_._SW_._SchedulingMethod_._ParameterDriven_;
			Assert.Equal(new[] { new DateTime(2024, 6, 17), new DateTime(2024, 9, 16), new DateTime(2024, 12, 16) },
				parameterDriven.swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim.ValueDataTable.Rows.Cast<System.Data.DataRow>().Select(row => (DateTime)row[0]));
			Assert.Equal(4, parameterDriven.swbEquitySwapDetails_swbScheduleDates_swbFixingDates.ValueDataTable.Rows.Count);
			Assert.Equal(info, trade.Info.OuterXml);
		}

		/// <summary>
		/// The saved interim valuation schedule ends on equityEffectiveDate. After bullet equity
		/// goes to Yes and back to No, the rewritten schedule still starts on equityEffectiveDate
		/// but ends on finalValuationDate.
		/// </summary>
		[Fact]
		public void ABulletEquityTurnedBackToNo_RunsTheInterimValuationsFromTheEffectiveDateToTheFinalValuationDate()
		{
			TradeDocuments trade = savedParameterDriven();
			DocumentTypeInstance instance = trade.Build();
			__EQ_SW_ equitySwap = instance.__._EQ_._SW_;

			// The loaded trade keeps its XML as it was saved; the interim schedule is written anew when bullet equity goes back to No.
			equitySwap.BulletEquity.Value = "Yes";
			equitySwap.BulletEquity.Value = "No";

			string periodicDates = ReturnLeg + "rateOfReturn/valuationPriceInterim/valuationRules/valuationDates/periodicDates/";
			Assert.Equal("equityEffectiveDate", trade.SwbmlNode(periodicDates + "calculationStartDate/relativeDate/dateRelativeTo").Attributes["href"].Value);
			Assert.Equal("finalValuationDate", trade.SwbmlNode(periodicDates + "calculationEndDate/relativeDate/dateRelativeTo").Attributes["href"].Value);
		}

		/// <summary>
		/// Setting 30000 shares multiplies them by the saved initial price: 57.5 × 30000 = 1725000.
		/// This result must show on the typed notional and in the notional node, and the share
		/// count itself must land in openUnits.
		/// </summary>
		[Fact]
		public void TheNotional_IsTheInitialPriceTimesTheNumberOfShares()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_SW_ equitySwap = instance.__._EQ_._SW_;

			equitySwap._SH_.NumberOfShares.ValueInteger = 30000;

			Assert.Equal(1725000m, equitySwap.returnLeg_notional_notionalAmount_Amount.ValueDecimal);
			// The node text is parsed with the invariant culture, so the check holds whatever
			// decimal form the writer uses, for example with trailing zeros.
			Assert.Equal(1725000m, decimal.Parse(trade.SwbmlText(ReturnLeg + "notional/notionalAmount/amount"), System.Globalization.CultureInfo.InvariantCulture));
			Assert.Equal("30000", trade.SwbmlText(ReturnLeg + "underlyer/singleUnderlyer/openUnits"));
		}

		/// <summary>
		/// The FX rate is set twice. The last edit changes only the rate while the underlying price
		/// stays at 115, so the assertions show that a rate edit alone recomputes both the net
		/// price and the notional. At the first rate of 1.15 the net price would be 115 / 1.15 =
		/// 100.
		/// </summary>
		[Fact]
		public void AnFxRateEdit_RecomputesTheNetPriceAndTheNotional()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_SW_ equitySwap = instance.__._EQ_._SW_;
			equitySwap.returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.ValueBoolean = true;
			equitySwap._FX_.FXRate.ValueDecimal = 1.15m;
			equitySwap._FX_.InitialUnderlyingPrice.ValueDecimal = 115m;

			// 115 / 1.25 = 92, times 20000 shares.
			equitySwap._FX_.FXRate.ValueDecimal = 1.25m;

			Assert.Equal(92m, equitySwap.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal);
			Assert.Equal(1840000m, equitySwap.returnLeg_notional_notionalAmount_Amount.ValueDecimal);
			Assert.Equal(1840000m, decimal.Parse(trade.SwbmlText(ReturnLeg + "notional/notionalAmount/amount"), System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// A fixed rate of Yes is chosen before the currency edit. The net price currency must then
		/// reach the notional currency node, which holds EUR in the saved product.
		/// </summary>
		[Fact]
		public void ACurrencyChangedAfterAFixedRateIsChosen_SetsTheNotionalCurrency()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_SW_ equitySwap = instance.__._EQ_._SW_;
			equitySwap.FixedRate.Value = "Yes";

			equitySwap.returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Value = "USD";

			Assert.Equal("USD", trade.SwbmlText(ReturnLeg + "notional/notionalAmount/currency"));
		}

		/// <summary>
		/// Deleting the EU/EUR row of the interest-leg rate data leaves no floating rate index for
		/// the new swap's area and currency. The item list is therefore empty and no value is
		/// chosen. The document type code shows the new trade still gets the same swap type as the
		/// saved one.
		/// </summary>
		[Fact]
		public void ANewSwapInACurrencyWithoutRatesInItsArea_OffersNoFloatingRateIndex()
		{
			ReferenceData data = new ReferenceData();
			data.InterestLegRate.Area_Currency.FindByAreaCodeCurrencyCode("EU", "EUR").Delete();
			// On a DataTable, AcceptChanges removes a row marked deleted for good, so the
			// reference data the new trade sees no longer holds that area and currency.
			data.InterestLegRate.AcceptChanges();

			var (trade, instance) = TradeDocuments.New(data, "Equity Share Swap", "TOTF.PA");

			Assert.Equal("EQ_SW_SH_EU_2009", trade.InfoText("DocumentTypeCode"));
			var floatingRateIndex = instance.__._EQ_._SW_._FixedRate_._No_.interestLeg_interestCalculation_FloatingRateIndex;
			Assert.Empty(floatingRateIndex.GetItemList());
			Assert.Null(floatingRateIndex.Value);
		}

		/// <summary>
		/// The rolled termination date is stored both as the typed date and as the node's
		/// unadjustedDate text in yyyy-MM-dd form.
		/// </summary>
		[Fact]
		public void ATenor_GivesTheTerminationDateOnAWorkingDay()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_SW_ equitySwap = instance.__._EQ_._SW_;

			// 2024-03-15 + 2 years is a Sunday: the termination moves to the following Monday.
			equitySwap.Tenor.Value = "2y";

			Assert.Equal(new DateTime(2026, 3, 16), equitySwap.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate);
			Assert.Equal("2026-03-16", trade.SwbmlText(ReturnLeg + "terminationDate/adjustableDate/unadjustedDate"));
		}

		/// <summary>
		/// Three interim valuation dates are added to the list-date grid. Moving the termination
		/// date onto the second one must drop the third and keep the date equal to the new
		/// termination. The rows are sorted before comparing, so only which dates remain is
		/// checked, not their order.
		/// </summary>
		[Fact]
		public void ATerminationDateOnAnEarlierValuationDate_DropsEveryLaterValuationDate()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_SW_ equitySwap = instance.__._EQ_._SW_;
			var valuationDates = equitySwap._SchedulingMethod_._ListDateEntry_._BulletEquityNo_.EquityValuationDates__GuiOnly;
			foreach (DateTime date in new[] { new DateTime(2024, 6, 17), new DateTime(2024, 9, 16), new DateTime(2024, 12, 16) })
				valuationDates.ValueDataTable.Rows.Add(new object[] { date });
			// Commits the added rows as the grid's starting state before the termination edit.
			valuationDates.ValueDataTable.AcceptChanges();

			equitySwap.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate = new DateTime(2024, 9, 16);

			Assert.Equal(new[] { new DateTime(2024, 6, 17), new DateTime(2024, 9, 16) },
				valuationDates.ValueDataTable.Rows.Cast<System.Data.DataRow>().Select(row => (DateTime)row[0]).OrderBy(date => date));
		}

		/// <summary>
		/// BeforeChanging returns true when it refuses a change. Both -1 and the empty string are
		/// refused, and each refusal adds one message to the open RuleMessages scope. 5 is accepted
		/// and adds none, so the count is 2.
		/// </summary>
		[Fact]
		public void ANegativeOrMissingPaymentOffset_IsRefused()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			using (RuleMessages messages = new RuleMessages())
			{
				var offset = instance.__._EQ_._SW_.EquityPaymentOffset;
				Assert.True(offset.BeforeChanging("3", "-1"));
				Assert.True(offset.BeforeChanging("3", ""));
				Assert.False(offset.BeforeChanging("3", "5"));
				Assert.Equal(2, messages.Count);
			}
		}
	}
}
