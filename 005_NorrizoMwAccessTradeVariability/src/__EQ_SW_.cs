/*
 * Holds the per-trade state of an equity swap and the shared rules its properties call. The
 * constructor links the instance to its parent __EQ_, builds every typed property, then creates
 * the sub-extensions whose selecting property already has a value. Delete undoes this in reverse:
 * it resets those sub-extensions, deletes the properties and clears the parent's link last. Static
 * helpers turn a periodicity such as "3m" into its XML pair and back, step dates by it, and derive
 * roll convention lists and defaults. ComputeDates feeds the return leg dates, exchange holidays,
 * periodicities and payment offset through these helpers into four schedule grids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The per-trade instance of the equity swap (__EQ_SW): its typed properties, the typed
	/// instances of its sub-extensions (registered here by their constructors), and the date and
	/// periodicity rules the swap's properties share.
	/// </summary>
	public class __EQ_SW_ : TypedExtensionInstance
	{
		/// <summary>
		/// The parent instance; the constructor points its _SW_ at this swap, and Delete clears
		/// that link again.
		/// </summary>
		public __EQ_ __EQ;
		/// <summary>
		/// The swap's definition from the rule set, the same one passed to the base constructor;
		/// Delete nulls it.
		/// </summary>
		public __EQ_SW TypedExtension;

		public __EQ_SW__BulletEquity BulletEquity;
		public __EQ_SW__BulletEquity_in_Swbml BulletEquity_in_Swbml;
		public __EQ_SW__DealDescription DealDescription;
		public __EQ_SW__EquityPaymentOffset EquityPaymentOffset;
		public __EQ_SW__FixedRate FixedRate;
		public __EQ_SW__Info_EquityLegPeriodicity Info_EquityLegPeriodicity;
		public __EQ_SW__IsListedExpiries IsListedExpiries;
		public __EQ_SW__LEPayingEquityLegPerformance LEPayingEquityLegPerformance;
		public __EQ_SW__LEPayingInterestLegPerformance LEPayingInterestLegPerformance;
		public __EQ_SW__LEReceivingEquityLegPerformance LEReceivingEquityLegPerformance;
		public __EQ_SW__LEReceivingInterestLegPerformance LEReceivingInterestLegPerformance;
		public __EQ_SW__MonetaryBusinessCenter MonetaryBusinessCenter;
		public __EQ_SW__SchedulingMethod SchedulingMethod;
		public __EQ_SW__SwitchParties SwitchParties;
		public __EQ_SW__Tenor Tenor;
		public __EQ_SW__TradeDirectionDiagram TradeDirectionDiagram;
		public __EQ_SW__interestLeg_interestCalculation_DayCountFraction interestLeg_interestCalculation_DayCountFraction;
		public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
		public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter;
		public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate;
		public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter;
		public __EQ_SW__returnLeg_amount_paymentCurrency_Currency returnLeg_amount_paymentCurrency_Currency;
		public __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate returnLeg_effectiveDate_adjustableDate_UnadjustedDate;
		public __EQ_SW__returnLeg_notional_notionalAmount_Amount returnLeg_notional_notionalAmount_Amount;
		public __EQ_SW__returnLeg_notional_notionalAmount_Currency returnLeg_notional_notionalAmount_Currency;
		public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount returnLeg_rateOfReturn_initialPrice_netPrice_Amount;
		public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
		public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_HasFX returnLeg_rateOfReturn_initialPrice_netPrice_HasFX;
		public __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod;
		public __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate;
		public __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;
		public __EQ_SW__returnLeg_terminationDate_adjustableDate_UnadjustedDate returnLeg_terminationDate_adjustableDate_UnadjustedDate;
		public __EQ_SW__xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency;

		/// <summary>
		/// Sub-extension instances. Each stays null until its sub-extension is built, and the
		/// methods below test them for null to tell which kind of swap or schedule the trade has.
		/// </summary>
		public __EQ_SW_SH_ _SH_;
		public __EQ_SW_IN_ _IN_;
		public __EQ_AEJ_SW_ _AEJ_;
		public __EQ_AM_SW_ _AM_;
		public __EQ_EU_SW_ _EU_;
		public __EQ_JP_SW_ _JP_;
		public __EQ_SW_SchedulingMethod_ _SchedulingMethod_;
		public __EQ_SW_FixedRate_ _FixedRate_;
		public __EQ_SW_BulletEquity_ _BulletEquity_;
		public __EQ_SW_Return_ _Return_;
		public __EQ_SW_FX_ _FX_;

		/// <summary>The EQ master agreement selection of the trade: underlying, holidays, area.</summary>
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelecting_EQ_
		{
			// Read through on every access, so it always follows the document's current selection.
			get { return DocumentTypeInstance._MasterAgreementSelecting_._EQ_; }
		}

		public __EQ_SW_(__EQ_ __eq)
			: base(__eq, __eq.RuleSet.__EQ_SW)
		{
			__EQ = __eq;
			// The parent is linked before any property is built and is unlinked only at the end of
			// Delete.
			__EQ._SW_ = this;
			TypedExtension = RuleSet.__EQ_SW;

			// Built in dependency order: a property's constructor subscribes to the ones it reads.
			BulletEquity = new __EQ_SW__BulletEquity(this);
			SchedulingMethod = new __EQ_SW__SchedulingMethod(this);
			BulletEquity_in_Swbml = new __EQ_SW__BulletEquity_in_Swbml(this);
			DealDescription = new __EQ_SW__DealDescription(this);
			EquityPaymentOffset = new __EQ_SW__EquityPaymentOffset(this);
			FixedRate = new __EQ_SW__FixedRate(this);
			Info_EquityLegPeriodicity = new __EQ_SW__Info_EquityLegPeriodicity(this);
			IsListedExpiries = new __EQ_SW__IsListedExpiries(this);
			LEPayingEquityLegPerformance = new __EQ_SW__LEPayingEquityLegPerformance(this);
			LEPayingInterestLegPerformance = new __EQ_SW__LEPayingInterestLegPerformance(this);
			LEReceivingEquityLegPerformance = new __EQ_SW__LEReceivingEquityLegPerformance(this);
			LEReceivingInterestLegPerformance = new __EQ_SW__LEReceivingInterestLegPerformance(this);
			MonetaryBusinessCenter = new __EQ_SW__MonetaryBusinessCenter(this);
			SwitchParties = new __EQ_SW__SwitchParties(this);
			Tenor = new __EQ_SW__Tenor(this);
			TradeDirectionDiagram = new __EQ_SW__TradeDirectionDiagram(this);
			returnLeg_rateOfReturn_initialPrice_netPrice_Currency = new __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency(this);
			interestLeg_interestCalculation_DayCountFraction = new __EQ_SW__interestLeg_interestCalculation_DayCountFraction(this);
			interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate = new __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate(this);
			interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter = new __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter(this);
			interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate = new __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate(this);
			interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter = new __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter(this);
			returnLeg_amount_paymentCurrency_Currency = new __EQ_SW__returnLeg_amount_paymentCurrency_Currency(this);
			returnLeg_effectiveDate_adjustableDate_UnadjustedDate = new __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate(this);
			returnLeg_notional_notionalAmount_Amount = new __EQ_SW__returnLeg_notional_notionalAmount_Amount(this);
			returnLeg_notional_notionalAmount_Currency = new __EQ_SW__returnLeg_notional_notionalAmount_Currency(this);
			returnLeg_rateOfReturn_initialPrice_netPrice_Amount = new __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount(this);
			returnLeg_rateOfReturn_initialPrice_netPrice_HasFX = new __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_HasFX(this);
			returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod = new __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod(this);
			returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate = new __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate(this);
			returnLeg_return_ReturnType = new __EQ_SW__returnLeg_return_ReturnType(this);
			returnLeg_terminationDate_adjustableDate_UnadjustedDate = new __EQ_SW__returnLeg_terminationDate_adjustableDate_UnadjustedDate(this);
			xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency = new __EQ_SW__xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency(this);

			// Only the sub-extensions whose selecting value is set exist for a trade; each is built
			// once.
			if (SchedulingMethod.Value != null && _SchedulingMethod_ == null)
			{
				SchedulingMethod.SetTypedVariables();
			}
			if (BulletEquity.Value != null && _BulletEquity_ == null)
			{
				BulletEquity.SetTypedVariables();
			}
			if (FixedRate.Value != null && _FixedRate_ == null)
			{
				FixedRate.SetTypedVariables();
			}
			if (returnLeg_return_ReturnType.Value != null && _Return_ == null)
			{
				returnLeg_return_ReturnType.SetTypedVariables();
			}
			// HasFX is a flag, so the FX sub-extension is built when the flag is true, not when a
			// value is set.
			if (returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.ValueBoolean && _FX_ == null)
			{
				returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.SetTypedVariables();
			}
		}

		public override void Delete()
		{
			// Sub-extensions are reset first, while the properties that select them still exist;
			// each reset gets the value that selected it.
			if (SchedulingMethod.Value != null && _SchedulingMethod_ != null)
			{
				SchedulingMethod.ResetTypedVariables(SchedulingMethod.Value);
			}
			if (BulletEquity.Value != null && _BulletEquity_ != null)
			{
				BulletEquity.ResetTypedVariables(BulletEquity.Value);
			}
			if (FixedRate.Value != null && _FixedRate_ != null)
			{
				FixedRate.ResetTypedVariables(FixedRate.Value);
			}
			if (returnLeg_return_ReturnType.Value != null && _Return_ != null)
			{
				returnLeg_return_ReturnType.ResetTypedVariables(returnLeg_return_ReturnType.Value);
			}
			if (returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.ValueBoolean && _FX_ != null)
			{
				// The FX sub-extension is selected by the flag alone, so no selecting value is
				// passed.
				returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.ResetTypedVariables(null);
			}
			// Each property is deleted and then its field is nulled, so the swap keeps no
			// reference to a deleted property.
			BulletEquity.Delete();
			BulletEquity = null;
			BulletEquity_in_Swbml.Delete();
			BulletEquity_in_Swbml = null;
			DealDescription.Delete();
			DealDescription = null;
			EquityPaymentOffset.Delete();
			EquityPaymentOffset = null;
			FixedRate.Delete();
			FixedRate = null;
			Info_EquityLegPeriodicity.Delete();
			Info_EquityLegPeriodicity = null;
			IsListedExpiries.Delete();
			IsListedExpiries = null;
			LEPayingEquityLegPerformance.Delete();
			LEPayingEquityLegPerformance = null;
			LEPayingInterestLegPerformance.Delete();
			LEPayingInterestLegPerformance = null;
			LEReceivingEquityLegPerformance.Delete();
			LEReceivingEquityLegPerformance = null;
			LEReceivingInterestLegPerformance.Delete();
			LEReceivingInterestLegPerformance = null;
			MonetaryBusinessCenter.Delete();
			MonetaryBusinessCenter = null;
			SchedulingMethod.Delete();
			SchedulingMethod = null;
			SwitchParties.Delete();
			SwitchParties = null;
			Tenor.Delete();
			Tenor = null;
			TradeDirectionDiagram.Delete();
			TradeDirectionDiagram = null;
			interestLeg_interestCalculation_DayCountFraction.Delete();
			interestLeg_interestCalculation_DayCountFraction = null;
			interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.Delete();
			interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate = null;
			interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter.Delete();
			interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter = null;
			interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate.Delete();
			interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate = null;
			interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter.Delete();
			interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter = null;
			returnLeg_amount_paymentCurrency_Currency.Delete();
			returnLeg_amount_paymentCurrency_Currency = null;
			returnLeg_effectiveDate_adjustableDate_UnadjustedDate.Delete();
			returnLeg_effectiveDate_adjustableDate_UnadjustedDate = null;
			returnLeg_notional_notionalAmount_Amount.Delete();
			returnLeg_notional_notionalAmount_Amount = null;
			returnLeg_notional_notionalAmount_Currency.Delete();
			returnLeg_notional_notionalAmount_Currency = null;
			returnLeg_rateOfReturn_initialPrice_netPrice_Amount.Delete();
			returnLeg_rateOfReturn_initialPrice_netPrice_Amount = null;
			returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Delete();
			returnLeg_rateOfReturn_initialPrice_netPrice_Currency = null;
			returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.Delete();
			returnLeg_rateOfReturn_initialPrice_netPrice_HasFX = null;
			returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod.Delete();
			returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod = null;
			returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate.Delete();
			returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate = null;
			returnLeg_return_ReturnType.Delete();
			returnLeg_return_ReturnType = null;
			returnLeg_terminationDate_adjustableDate_UnadjustedDate.Delete();
			returnLeg_terminationDate_adjustableDate_UnadjustedDate = null;
			xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Delete();
			xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency = null;
			// The links to the definition and the parent go last, after all properties are gone,
			// and base.Delete runs after them.
			TypedExtension = null;
			__EQ._SW_ = null;
			__EQ = null;
			base.Delete();
		}
		#region Counts and areas
		/// <summary>The number of shares of a share swap, of baskets of an index swap.</summary>
		public long? GetTheNumberOfSharesOrTheNumberOfBaskets()
		{
			// A share swap is checked first, so if both counts exist the number of shares wins.
			// ValueInteger can itself be null, and the method also returns null when the swap is
			// neither a share swap nor an index swap.
			if (_SH_ != null)
			{
				return _SH_.NumberOfShares.ValueInteger;
			}
			if (_IN_ != null)
			{
				return _IN_.NumberOfBaskets.ValueInteger;
			}
			return null;
		}

		/// <summary>
		/// The interest rate area of the swap: the area of the underlying when the interest leg
		/// rates know it, else the area whose currencies include the underlying's currency.
		/// </summary>
		public string FindInterestLegRateAreaCodeFromUnderlyingArea()
		{
			InterestLegRate interestLegRate = DocumentTypeInstance.InterestLegRateDataSet;
			string underlyingAreaCode = _MasterAgreementSelecting_EQ_.AreaCode.Value;
			// First choice: the underlying's own area, if the interest leg rate data has an Area
			// row for it.
			if (underlyingAreaCode != null && interestLegRate.Area.FindByCode(underlyingAreaCode) != null)
			{
				return underlyingAreaCode;
			}
			string currencyCode = _MasterAgreementSelecting_EQ_.CurrencyCode.Value;
			// Fallback: the first Area_Currency row, in table order, whose currency code exactly
			// equals the underlying's. Example: area "XX" has no Area row and the currency is
			// "EUR", so the area code of the first row listing "EUR" is returned.
			foreach (InterestLegRate.Area_CurrencyRow area_CurrencyRow in interestLegRate.Area_Currency.Rows)
			{
				if (area_CurrencyRow.CurrencyCode == currencyCode)
				{
					return area_CurrencyRow.AreaCode;
				}
			}
			// With no match, the underlying's area code is returned as is; it may be null or an
			// area the rate data does not know.
			return underlyingAreaCode;
		}
		#endregion

		#region Periodicities
		/// <summary>
		/// A periodicity of the form ("3m", "1w", "1y", and "1t" for the whole term where it is
		/// allowed) split into the periodMultiplier and the period written to the XML ("3", "M").
		/// </summary>
		public static PeriodicityXmlSavingValues ConvertPeriodicityToXmlSavingValues(string periodicity, bool isTheTermAllowed)
		{
			// A null or empty periodicity maps to a pair of nulls, not to an error.
			if (string.IsNullOrEmpty(periodicity))
			{
				return new PeriodicityXmlSavingValues(null, null);
			}
			// The multiplier is the run of leading digits and the period is the rest, upper-cased.
			// Examples: "3m" gives ("3", "M"); "12Y" gives ("12", "Y"); "1t" gives ("1", "T") when
			// the term is allowed. "m" and " 3m" have no leading digit and throw, and "3mo" throws
			// on the period "MO".
			string multiplier = new string(periodicity.TakeWhile(char.IsDigit).ToArray());
			string period = periodicity.Substring(multiplier.Length).ToUpperInvariant();
			if (multiplier.Length == 0 || !(period == "D" || period == "W" || period == "M" || period == "Y" || (period == "T" && isTheTermAllowed)))
			{
				throw new NotSupportedException("Unexpected periodicity (" + periodicity + ").");
			}
			return new PeriodicityXmlSavingValues(multiplier, period);
		}

		/// <summary>The periodicity shown for a period ("M") and a periodMultiplier ("3") read from the XML: "3m".</summary>
		public static string ConvertXmlSavingValuesToPeriodicity(string periodUpperCase, string periodMultiplier, bool isTheTermAllowed)
		{
			// If either half is missing, the result is null rather than an error.
			if (string.IsNullOrEmpty(periodUpperCase) || string.IsNullOrEmpty(periodMultiplier))
			{
				return null;
			}
			if (periodUpperCase == "T" && !isTheTermAllowed)
			{
				throw new NotSupportedException("The term period is not allowed here.");
			}
			// Both parts are trimmed and the period is lower-cased: ("M", " 3") gives "3m".
			return periodMultiplier.Trim() + periodUpperCase.Trim().ToLowerInvariant();
		}

		/// <summary>A date moved by a periodicity step: "3m" adds 3 months, "1w" 7 days.</summary>
		public static DateTime AddPeriodicity(DateTime date, string periodicity, int numberOfSteps)
		{
			// The term is never allowed here, so "1t" throws; callers filter it out first, as
			// interimDates does.
			PeriodicityXmlSavingValues values = ConvertPeriodicityToXmlSavingValues(periodicity, false);
			// int.Parse throws an OverflowException for a multiplier beyond the int range. The
			// step count scales the multiplier, so every step is measured from the same date: "3m"
			// with 2 steps adds 6 months.
			int multiplier = int.Parse(values.PeriodMultiplier, CultureInfo.InvariantCulture) * numberOfSteps;
			switch (values.Period)
			{
				case "D": return date.AddDays(multiplier);
				case "W": return date.AddDays(7 * multiplier);
				// AddMonths clamps to the last day of the month: 31 Jan plus one month gives 28 or
				// 29 Feb.
				case "M": return date.AddMonths(multiplier);
				// Only "Y" reaches the default, because the conversion above rejects every other
				// period.
				default: return date.AddYears(multiplier);
			}
		}
		#endregion

		#region Roll conventions
		/// <summary>
		/// Stored codes from Monday to Friday; index i matches weekDayNames[i] and the DayOfWeek
		/// value i + 1.
		/// </summary>
		private static readonly string[] weekDays = { "MON", "TUE", "WED", "THU", "FRI" };
		private static readonly string[] weekDayNames = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday" };

		/// <summary>
		/// The roll conventions a period allows: the week day for weekly periods, the day of the
		/// month (or the end of month) for monthly and yearly ones, none otherwise.
		/// </summary>
		public static RollConventionItemLists ComputeRollConventionItemLists(string periodUppercase)
		{
			// HiddenItems holds the stored codes and DisplayedItems the shown labels, added in
			// step so that one index matches in both.
			RollConventionItemLists lists = new RollConventionItemLists();
			if (periodUppercase == "W")
			{
				lists.HiddenItems.AddRange(weekDays);
				lists.DisplayedItems.AddRange(weekDayNames);
			}
			else if (periodUppercase == "M" || periodUppercase == "Y")
			{
				// Days 1 to 30 are offered; the 31st has no item of its own, and "EOM" takes its
				// place.
				for (int day = 1; day <= 30; day++)
				{
					lists.HiddenItems.Add(day.ToString(CultureInfo.InvariantCulture));
					lists.DisplayedItems.Add(day.ToString(CultureInfo.InvariantCulture));
				}
				lists.HiddenItems.Add("EOM");
				lists.DisplayedItems.Add("End of Month");
			}
			else
			{
				// Daily, term, unknown and null periods allow only "NONE".
				lists.HiddenItems.Add("NONE");
				lists.DisplayedItems.Add("None");
			}
			return lists;
		}

		/// <summary>
		/// The roll convention that follows the effective date: its week day for weekly periods;
		/// its day of the month for monthly and yearly ones, "EOM" when it is the last day of its
		/// month or the 31st; "NONE" otherwise.
		/// </summary>
		public static string ComputeRollConventionInitialValue(string periodUppercase, DateTime? effectiveDate)
		{
			if (effectiveDate == null)
			{
				return null;
			}
			DateTime date = effectiveDate.Value;
			if (periodUppercase == "W")
			{
				// A weekend effective date has no weekly code, so no default is given.
				if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
				{
					return null;
				}
				// DayOfWeek runs from Monday = 1 to Friday = 5, so a Wednesday gives index 2,
				// "WED".
				return weekDays[(int)date.DayOfWeek - 1];
			}
			if (periodUppercase == "M" || periodUppercase == "Y")
			{
				// Examples: 28 Feb 2023, 29 Feb 2024 and 30 Apr give "EOM", while 30 Mar gives
				// "30", so the default is always an item of the monthly list.
				if (date.Day == DateTime.DaysInMonth(date.Year, date.Month) || date.Day == 31)
				{
					return "EOM";
				}
				return date.Day.ToString(CultureInfo.InvariantCulture);
			}
			return "NONE";
		}
		#endregion

		#region Dates
		/// <summary>
		/// Rebuilds the schedule dates of a parameter-driven swap from the effective and the
		/// termination date of the return leg: the interim equity valuation dates every equity
		/// leg period (none for a bullet equity), their payment dates the equity payment offset
		/// later, the interim interest payment dates every interest leg period (none at a fixed
		/// rate) and their fixing dates, two business days before each interest period starts.
		/// Every date falls on a working day of the underlying's exchange. A list-date-entry
		/// swap keeps the dates the user entered.
		/// </summary>
		public void ComputeDates()
		{
			// Nothing is rebuilt while a trade is loading or unloading, or for a swap that is not
			// parameter-driven, so stored dates stay as they are.
			if (DocumentTypeInstance.IsTheTradeLoadingOrUnloading || _SchedulingMethod_ == null || _SchedulingMethod_._ParameterDriven_ == null)
			{
				return;
			}
			DateTime? effectiveDate = returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate;
			DateTime? terminationDate = returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate;
			// Missing dates, or a termination date not after the effective date, leave the grids
			// untouched.
			if (effectiveDate == null || terminationDate == null || terminationDate.Value <= effectiveDate.Value)
			{
				return;
			}
			__EQ_SW_SchedulingMethodParameterDriven_ parameterDriven = _SchedulingMethod_._ParameterDriven_;
			List<DateTime> holidays = _MasterAgreementSelecting_EQ_.HolidayDays;

			// Without _BulletEquityNo_ the periodicity is null, which gives no interim valuation
			// dates and so no equity payment dates.
			string equityPeriodicity = parameterDriven._BulletEquityNo_ == null ? null
				: parameterDriven._BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity.Value;
			List<DateTime> valuationDates = interimDates(effectiveDate.Value, terminationDate.Value, equityPeriodicity, holidays);
			// A missing offset counts as 0, and the cast narrows the long to an int.
			int paymentOffset = (int)(EquityPaymentOffset.ValueInteger ?? 0);
			List<DateTime> equityPaymentDates = valuationDates.Select(d => SeveralWorkingDaysJumper.Compute(d, paymentOffset, "F", holidays)).ToList();

			// Unless both _FixedRate_ and its _No_ exist, there is no interest periodicity and so
			// no interest payment or fixing dates.
			string interestPeriodicity = parameterDriven._FixedRate_ == null || parameterDriven._FixedRate_._No_ == null ? null
				: parameterDriven._FixedRate_._No_.interestLeg_Periodicity.Value;
			List<DateTime> interestPaymentDates = interimDates(effectiveDate.Value, terminationDate.Value, interestPeriodicity, holidays);
			List<DateTime> fixingDates = new List<DateTime>();
			// One fixing date per interest period start: the effective date, then each interim
			// payment date. Example: effective 15 Jan, "3m", termination 15 Jan of the next year
			// gives interim payments near 15 Apr, Jul and Oct and four fixing dates. "1t" gives no
			// fixing date at all.
			if (interestPeriodicity != null && interestPeriodicity != "1t")
			{
				foreach (DateTime periodStart in new[] { effectiveDate.Value }.Concat(interestPaymentDates))
				{
					fixingDates.Add(SeveralWorkingDaysJumper.Compute(periodStart, 2, "B", holidays));
				}
			}

			// A grid the swap does not have (null) is skipped; the others are replaced in full.
			fillDates(parameterDriven.swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim, valuationDates);
			fillDates(parameterDriven.swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates, equityPaymentDates);
			fillDates(parameterDriven.swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates, interestPaymentDates);
			fillDates(parameterDriven.swbEquitySwapDetails_swbScheduleDates_swbFixingDates, fixingDates);
		}

		/// <summary>The working days every periodicity step after the start, before the end.</summary>
		private static List<DateTime> interimDates(DateTime start, DateTime end, string periodicity, List<DateTime> holidays)
		{
			List<DateTime> dates = new List<DateTime>();
			// No periodicity, or the whole-term "1t", means no interim dates.
			if (string.IsNullOrEmpty(periodicity) || periodicity == "1t")
			{
				return dates;
			}
			for (int step = 1; ; step++)
			{
				// Step n lies n periods after the start, not one period after the previous date,
				// so month-end clamping never builds up: from 31 Jan with "1m", the steps give
				// 28/29 Feb, 31 Mar and 30 Apr.
				DateTime date = SeveralWorkingDaysJumper.Compute(AddPeriodicity(start, periodicity, step), 0, "F", holidays);
				// The loop stops at the first adjusted date on or after the end, so the end date
				// is never an interim date.
				if (date >= end)
				{
					break;
				}
				// When two steps land on the same working day after adjustment, that day is added
				// only once.
				if (!dates.Contains(date))
				{
					dates.Add(date);
				}
			}
			return dates;
		}

		private static void fillDates(TypedPropertyInstance_DataTable grid, List<DateTime> dates)
		{
			if (grid == null)
			{
				return;
			}
			// Old rows are removed first, so a rebuild replaces the schedule instead of adding to
			// it.
			grid.DeleteAllRows();
			foreach (DateTime date in dates)
			{
				// Each date goes in as a row of one value.
				grid.ValueDataTable.Rows.Add(date);
			}
		}
		#endregion
	}
}
