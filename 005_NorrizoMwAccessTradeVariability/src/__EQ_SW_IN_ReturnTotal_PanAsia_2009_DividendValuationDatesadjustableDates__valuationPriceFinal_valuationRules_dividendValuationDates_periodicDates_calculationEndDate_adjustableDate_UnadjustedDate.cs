/*
 * Per-trade value of the Final Custom Date, bound through its parent instance's TypedExtension to
 * the definition's final unadjustedDate date edit. It keeps a back link to that parent, which
 * Delete clears before handing over to the base cleanup.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_Date
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_;

        /// <summary>
        /// The parent's TypedExtension must already be set, since it is read here to pick the
        /// definition.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDate)
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ = thisTypedExtension;
        }

        public override void Delete()
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ = null;
            base.Delete();
        }
    }
}
