using System;
using System.Windows.Forms;
using Norrizo.MwAccess.BusinessObjects.Remoting.MwPropertyProvider;
using Norrizo.DataSetFactory.Communication.MwPropertyProvider;
using Norrizo.MwAccess.Common.BusinessObjects.Trade;
using Norrizo.MwAccess.Common.BusinessObjects.Guid;
using Norrizo.MwAccess.Common.PropertyHandling;
using Norrizo.MwAccess.BusinessObjects.Remoting.DataSetFactoryRelated;
using Norrizo.MwAccess.Common.XmlHandling;
using Norrizo.MwAccess.Common.VisualComponents;
using Norrizo.MwAccess.Common.VisualComponents.Grid;
using Norrizo.DataSetFactory.Communication.XML;
using Norrizo.DataSetFactory.Communication.VisualComponents.Layouts;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Date property instance for the final custom date. The class name says periodicDates, but the
    /// definition it binds to is the adjustableDates UnadjustedDate.
    /// </summary>
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates__valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_Date
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_;

        /// <summary>
        /// The owner's TypedExtension must be assigned before this is created, because the base
        /// constructor reads it.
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
