/*
 * Per-trade instance of the adjustableDates mode. It owns the data table instance behind the
 * interim custom dates grid and the date instance behind the final custom date. It links itself
 * into the dividend valuation dates instance's _adjustableDates_ slot. Build creates that parent
 * and then this instance, in the order the links require.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates TypedExtension;
        /// <summary>
        /// Bound to the grid definition
        /// valuationPriceInterim_valuationRules_dividendValuationDates_AdjustableDates; holds the
        /// interim date rows.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates;
        /// <summary>
        /// Holds the final custom date. Its constructor binds it to the definition's
        /// valuationPriceFinal adjustableDates UnadjustedDate property.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ theBaseTypedExtension) : base(theBaseTypedExtension, theBaseTypedExtension.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates)
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = theBaseTypedExtension;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_._adjustableDates_ = this;
            // Assigned before the children are built, as each child constructor reads its
            // definition from TypedExtension.
            TypedExtension = RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates;
            valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates(this)
            ;
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate(this)
            ;
        }

        /// <summary>
        /// Deletes the final date child, then the interim grid child. It then clears the definition
        /// and both directions of the parent link before the base cleanup.
        /// </summary>
        public override void Delete()
        {
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate.Delete();
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate = null;
            valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates.Delete();
            valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates = null;
            TypedExtension = null;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_._adjustableDates_ = null;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = null;
            base.Delete();
        }

        /// <summary>
        /// Builds the two-level chain for a PanAsia 2009 instance. The first constructor registers
        /// the new dividend valuation dates instance in the parent's _DividendValuationDates_. The
        /// second line reads that slot to attach the adjustableDates instance, so swapping the
        /// lines would pass null.
        /// </summary>
        public static void Build(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ theParentOfTheTypedBaseExtension)
        {
			new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_(theParentOfTheTypedBaseExtension);
            new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_(theParentOfTheTypedBaseExtension._DividendValuationDates_);
        }
    }
}
