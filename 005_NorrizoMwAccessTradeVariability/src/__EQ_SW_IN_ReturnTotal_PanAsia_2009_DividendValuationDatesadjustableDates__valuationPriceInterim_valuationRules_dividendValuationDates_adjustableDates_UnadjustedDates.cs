/*
 * Per-trade table of interim custom dates behind the Interim Custom Dates grid, bound through its
 * parent instance's TypedExtension to the grid definition. It keeps a back link to the parent, and
 * Delete clears that link before the base cleanup.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates : TypedPropertyInstance_DataTable
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_;

        /// <summary>
        /// Requires the parent's TypedExtension to be set first, since the grid definition is read
        /// from it.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDates(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ _here_) : base(_here_, _here_.TypedExtension.valuationPriceInterim_valuationRules_dividendValuationDates_AdjustableDates)
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ = _here_;
        }

        public override void Delete()
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ = null;
            base.Delete();
        }
    }
}
