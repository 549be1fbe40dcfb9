/*
 * Runtime side of the periodic dividend valuation dates. An instance object hangs under the
 * dividend valuation dates instance, looks up its definition in the RuleSet and creates one
 * property instance per runtime property, each pointing back to it. Build creates the dividend
 * valuation dates instance first and then this one under it, and Delete undoes the links. The
 * start date property checks edits against the interest leg effective date and, after a GUI
 * change, writes the matching roll convention into Valuation Day. The end date property only keeps
 * its owner link.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ : TypedExtensionInstance
    {
        /// <summary>
        /// Owning dividend valuation dates instance. Delete clears this field together with the
        /// back-reference stored on it.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_;
        /// <summary>
        /// Definition counterpart taken from the RuleSet. The date property instances read their
        /// definitions from its fields.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates TypedExtension;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyPeriodMultiplier ValuationFrequencyPeriodMultiplier;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyPeriod ValuationFrequencyPeriod;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequency ValuationFrequency;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyRollConvention ValuationFrequencyRollConvention;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ theBaseTypedExtension)
            : base(theBaseTypedExtension, theBaseTypedExtension.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates)
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = theBaseTypedExtension;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_._periodicDates_ = this;
            TypedExtension = RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates;
            // The property instances are created only after TypedExtension is assigned, because
            // the date instances read their definitions through thisTypedExtension.TypedExtension
            // in their base call. A null TypedExtension there would throw.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate(this);
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate(this);
            ValuationFrequencyPeriodMultiplier = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyPeriodMultiplier(this);
            ValuationFrequencyPeriod = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyPeriod(this);
            ValuationFrequency = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequency(this);
            ValuationFrequencyRollConvention = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyRollConvention(this);
        }

        public override void Delete()
        {
            // Tears down the children before the links: roll convention, frequency, multiplier and
            // period, then the two dates, then the definition and both sides of the parent link,
            // with base.Delete last.
            ValuationFrequencyRollConvention.Delete(); ValuationFrequencyRollConvention = null;
            ValuationFrequency.Delete(); ValuationFrequency = null;
            ValuationFrequencyPeriodMultiplier.Delete(); ValuationFrequencyPeriodMultiplier = null;
            ValuationFrequencyPeriod.Delete(); ValuationFrequencyPeriod = null;
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate.Delete(); valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate = null;
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate.Delete(); valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate = null;
            TypedExtension = null;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_._periodicDates_ = null;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = null;
            base.Delete();
        }

        /// <summary>
        /// Creates the parent instance under the swap instance, then this one. The second call
        /// reads the parent back through _DividendValuationDates_, so it depends on the first
        /// construction having made the parent reachable there.
        /// </summary>
        public static void Build(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ theParentOfTheTypedBaseExtension)
        {
            new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_(theParentOfTheTypedBaseExtension);
            new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_(theParentOfTheTypedBaseExtension._DividendValuationDates_);
        }
    }

    /// <summary>
    /// Start date property: checks a new value against the interest leg effective date and keeps
    /// Valuation Day in step with the chosen day.
    /// </summary>
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate : TypedPropertyInstance_Date
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate)
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ = thisTypedExtension;
        }

        public override void Delete()
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ = null;
            base.Delete();
        }
        /// <summary>
        /// Returns true only after a message has been shown for a start date earlier than the
        /// effective date. A null new value, or an effective date with no value, returns false
        /// without any comparison.
        /// </summary>
        public override bool BeforeChanging(object oldValue, object newValue)
        {
            if (newValue == null)
            {
                return false;
            }
            // 2012-03-09 : ajout d'une contrainte : la "Calc Start Date" doit être >= "InterestLeg_effectiveDate"
            __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate TheEquitySWouName = DocumentTypeInstance.__._EQ_._SW_.interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
            // When the effective date read through DocumentTypeInstance just above is empty, no
            // comparison is possible and false is returned.
            if (!TheEquitySWouName.ValueDate.HasValue)
            {
                return false;
            }
            // The cast assumes the new value is a boxed DateTime; any other type would throw
            // InvalidCastException.
            DateTime dtNew = (DateTime)newValue;
            // The test is strictly earlier only: a start date equal to the effective date passes,
            // while one day before it is reported.
            if (dtNew < TheEquitySWouName.ValueDate.Value)
            {
                // Both dates are formatted as yyyy-MM-dd with the invariant culture, so the
                // message text does not depend on the user's regional settings.
                MessageBox.Show("The \'Dividend Calculation Start Date\' (" + dtNew.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ") cannot be inferior the \'Effective Date\' (" +
                                                             TheEquitySWouName.ValueDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ").");
                return true;
            }
            return false;
        }

        /// <summary>
        /// After a GUI edit, derives the roll convention from the new date. A cleared date leaves
        /// Valuation Day untouched.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            if (!ValueDate.HasValue)
            {
                return;
            }
            int theDay = ValueDate.Value.Day;
            int theMonth = ValueDate.Value.Month;
            int theYear = ValueDate.Value.Year;
            // The last day of its month becomes EOM. For example, the 30th of a 30-day month or
            // the 29th of a leap February gives EOM, while the 28th of that February gives 28.
            if (theDay == DateTime.DaysInMonth(theYear, theMonth))
            {
                __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_.ValuationFrequencyRollConvention.Value = "EOM";
            }
            else
            {
                // Any other day is written as its plain day number with the invariant culture, for
                // example 15 for the fifteenth.
                __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_.ValuationFrequencyRollConvention.Value = theDay.ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// End date property. Unlike the start date it adds no check and no derived value, only the
    /// link to its owning instance, which Delete releases.
    /// </summary>
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate : TypedPropertyInstance_Date
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate)
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ = thisTypedExtension;
        }

        public override void Delete()
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ = null;
            base.Delete();
        }
    }
}
