/*
 * Reads and edits an index dividend swap through its typed rules and checks the SWBML it writes
 * back. The saved sample has two yearly periods from this year's third Friday of December, each
 * linked to a fixed payment through id references. Tests change a grid cell or the number of years
 * and read the XML, the grid and the start and end dates that follow from it. Dates are computed
 * with the same third-Friday rule the rules use, so the expected values follow the current year.
 */
using System;
using System.Globalization;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>
	/// An index dividend swap (EU, 2006 agreement) read from, and written back to, its SWBML: its dividend periods are
	/// a grid whose rows are the dividendPeriod elements, each with its fixed payment on the fixed leg.
	/// </summary>
	public class DividendSwapTests
	{
		// The expiry calendar of the rules starts with the year the trade is created in, this year here, so the periods are laid out from it.
		static readonly int year = DateTime.Today.Year;
		/// <summary>
		/// The sample's periods run from start to end1 and from end1 to end2, one year each.
		/// </summary>
		internal static readonly DateTime start = thirdFriday(year), end1 = thirdFriday(year + 1), end2 = thirdFriday(year + 2);

		/// <summary>
		/// December 1 of y plus the days to the first Friday, plus two weeks; if December 1 is a
		/// Sunday, (5 - 0 + 7) % 7 = 5 gives the 6th, and + 14 gives the 20th.
		/// </summary>
		static DateTime thirdFriday(int y)
		{
			DateTime first = new DateTime(y, 12, 1);
			return first.AddDays(((int)DayOfWeek.Friday - (int)first.DayOfWeek + 7) % 7 + 14);
		}

		/// <summary>
		/// Invariant culture keeps the Gregorian calendar and plain digits whatever the machine's
		/// culture.
		/// </summary>
		internal static string xmlDate(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

		/// <summary>
		/// Builds one period; its end date carries id e&lt;n&gt; and its payment date p&lt;n&gt;,
		/// which is set three days after that end date.
		/// </summary>
		static string period(int id, DateTime periodStart, DateTime periodEnd, string fixedStrike) =>
			"<dividendPeriod id='d" + id + "'><unadjustedStartDate>" + xmlDate(periodStart) + "</unadjustedStartDate><unadjustedEndDate id='e" + id + "'>" + xmlDate(periodEnd) + "</unadjustedEndDate>" +
			"<dateAdjustments><businessDayConvention>NotApplicable</businessDayConvention></dateAdjustments><fixedStrike>" + fixedStrike + "</fixedStrike>" +
			"<paymentDate id='p" + id + "'><relativeDate><periodMultiplier>3</periodMultiplier><period>D</period><businessDayConvention>FOLLOWING</businessDayConvention>" +
			"<dateRelativeTo href='e" + id + "'/></relativeDate></paymentDate></dividendPeriod>";

		/// <summary>
		/// The fixed payment's date points at p&lt;n&gt;, which ties each fixed payment to its
		/// period's payment date; the tests find payments through this link.
		/// </summary>
		static string fixedPayment(int id, string amount) =>
			"<fixedPayment><paymentAmount><currency>EUR</currency><amount>" + amount + "</amount></paymentAmount><paymentDate><periodMultiplier>0</periodMultiplier><period>D</period>" +
			"<businessDayConvention>NONE</businessDayConvention><dateRelativeTo href='p" + id + "'/></paymentDate></fixedPayment>";

		/// <summary>
		/// Open units are 1000, so each fixed payment is open units times the fixed strike: 120.5
		/// gives 120500.00 and 118 gives 118000.00.
		/// </summary>
		static string product() =>
			"<dividendSwapTransactionSupplement><dividendLeg><payerPartyReference href='partyA'/><receiverPartyReference href='partyB'/>" +
			"<underlyer><singleUnderlyer><index><instrumentId instrumentIdScheme='http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0'>.STOXX50E</instrumentId>" +
			"<relatedExchangeId exchangeIdScheme='http://www.fpml.org/spec/2002/exchange-id-REC-1-0'></relatedExchangeId></index><openUnits>1000</openUnits></singleUnderlyer></underlyer>" +
			"<settlementType>Cash</settlementType><settlementCurrency>EUR</settlementCurrency>" +
			"<declaredCashDividendPercentage>1.0</declaredCashDividendPercentage><declaredCashEquivalentDividendPercentage>1.0</declaredCashEquivalentDividendPercentage>" +
			period(1, start, end1, "120.5") + period(2, end1, end2, "118") +
			"</dividendLeg><fixedLeg><payerPartyReference href='partyB'/><receiverPartyReference href='partyA'/>" +
			fixedPayment(1, "120500.00") + fixedPayment(2, "118000.00") +
			"</fixedLeg></dividendSwapTransactionSupplement>";

		const string DividendLeg = "SWBML/swbStructuredTradeDetails/FpML/trade/dividendSwapTransactionSupplement/dividendLeg/";
		const string FixedLeg = "SWBML/swbStructuredTradeDetails/FpML/trade/dividendSwapTransactionSupplement/fixedLeg/";

		internal static TradeDocuments Saved()
		{
			// Builds a saved trade from the product XML under the given document type, agreement
			// and underlyer.
			TradeDocuments trade = TradeDocuments.Saved(new ReferenceData(), "Index Dividend Swap", "EQ_DS_IN_EU_2006", "ISDA2006DSEU", ".STOXX50E",
				product(), "<swbDividendSwapDetails/>");
			// The creation year is set to the current year because the rules' calendar starts from
			// it, which keeps the saved dates consistent with start.
			trade.Info.SelectSingleNode("XML/CreationDateYear").InnerText = year.ToString(CultureInfo.InvariantCulture);
			return trade;
		}

		[Fact]
		public void AnEndDateSetInTheGrid_IsWrittenToItsPeriod_AndMovesTheSwapsEnd()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_DS_ dividendSwap = instance.__._EQ_._DS_;
			DateTime newEnd = end2.AddDays(7);

			// Row 1 is the second period, so the change goes to d2, and as the last period it also
			// moves the swap's end.
			dividendSwap._EU_.DividendPeriods.ValueDataTable.Rows[1]["EndDate"] = newEnd;

			Assert.Equal(xmlDate(newEnd), trade.SwbmlText(DividendLeg + "dividendPeriod[@id='d2']/unadjustedEndDate"));
			Assert.Equal(newEnd, dividendSwap.EndOn.ValueDate);
		}

		[Fact]
		public void AFixedStrike_GivesTheFixedPayment_OpenUnitsTimesTheStrike()
		{
			TradeDocuments trade = Saved();
			DocumentTypeInstance instance = trade.Build();
			__EQ_DS_ dividendSwap = instance.__._EQ_._DS_;

			// Changing the strike recalculates that period's payment: 125.25 × 1000 open units =
			// 125250.
			dividendSwap._EU_.DividendPeriods.ValueDataTable.Rows[0]["FixedStrike"] = 125.25m;

			Assert.Equal("125.25", trade.SwbmlText(DividendLeg + "dividendPeriod[@id='d1']/fixedStrike"));
			Assert.Equal(125250m, dividendSwap._EU_.FixedPayments.ValueDataTable.Rows[0]["Amount"]);
			// The payment is found through its dateRelativeTo link to p1, not by position, and its
			// amount is written with two decimals.
			Assert.Equal("125250.00", trade.SwbmlText(FixedLeg + "fixedPayment/paymentDate/dateRelativeTo[@href='p1']/../../paymentAmount/amount"));
		}

		[Fact]
		public void ANewDividendSwap_GetsOnePeriodPerYear_FromTheThirdFridayOfDecember()
		{
			// A new trade created in this year, with the index already chosen.
			var (trade, instance) = TradeDocuments.New(new ReferenceData(), "Index Dividend Swap", ".STOXX50E", year);
			__EQ_DS_ dividendSwap = instance.__._EQ_._DS_;

			// Two years give periods from start to end1 and end1 to end2, with the swap ending on
			// end2.
			dividendSwap.NumberOfYears.ValueInteger = 2;

			Assert.Equal(start, dividendSwap.StartOn.ValueDate);
			Assert.Equal(end2, dividendSwap.EndOn.ValueDate);
			Assert.Equal(xmlDate(end1), trade.SwbmlText(DividendLeg + "dividendPeriod[@id='d1']/unadjustedEndDate"));
			// The second fixed payment is linked to the second period's payment date p2.
			Assert.Equal("p2", trade.SwbmlNode(FixedLeg + "fixedPayment[2]/paymentDate/dateRelativeTo").Attributes["href"].Value);
		}

		[Fact]
		public void ANewDividendSwap_CreatedInAnEarlierYear_StartsOnThatYearsThirdFridayOfDecember()
		{
			// The creation year given here sets the calendar, so the start is the third Friday of
			// that year's December and the end the third Friday one year later.
			var (trade, instance) = TradeDocuments.New(new ReferenceData(), "Index Dividend Swap", ".STOXX50E", 2023);
			__EQ_DS_ dividendSwap = instance.__._EQ_._DS_;

			dividendSwap.NumberOfYears.ValueInteger = 1;

			Assert.Equal(new DateTime(2023, 12, 15), dividendSwap.StartOn.ValueDate);
			Assert.Equal(new DateTime(2024, 12, 20), dividendSwap.EndOn.ValueDate);
		}

		[Fact]
		public void AValuationDateMovedInTheGridOfAJapaneseIndexSwap_MovesItsPaymentDates_ThreeWorkingDaysAfterIt()
		{
			var (_, instance) = TradeDocuments.New(new ReferenceData(), "Index Dividend Swap", ".N225", year);
			__EQ_DS_ dividendSwap = instance.__._EQ_._DS_;
			dividendSwap.NumberOfYears.ValueInteger = 1;
			// A swap on this index uses the grid of the Japanese branch of the rules, whose rows
			// also carry valuation and payment dates.
			System.Data.DataRow period = dividendSwap._IN_._JP_.DividendPeriods.ValueDataTable.Rows[0];
			DateTime monday = ((DateTime)period["EndDate"]).AddDays(7);
			// Moves forward to the next Monday, or stays on a Monday: (1 - dow + 7) % 7 is 0 for a
			// Monday and 6 for a Tuesday.
			monday = monday.AddDays(((int)DayOfWeek.Monday - (int)monday.DayOfWeek + 7) % 7);

			period["ValuationDate"] = monday;

			// From a Monday, three working days later is the Thursday, so no weekend lies between
			// and AddDays(3) matches both payment dates.
			Assert.Equal(monday.AddDays(3), period["PaymentDate_Dividends"]);
			Assert.Equal(monday.AddDays(3), period["PaymentDate_FixedLegs"]);
		}
	}
}
