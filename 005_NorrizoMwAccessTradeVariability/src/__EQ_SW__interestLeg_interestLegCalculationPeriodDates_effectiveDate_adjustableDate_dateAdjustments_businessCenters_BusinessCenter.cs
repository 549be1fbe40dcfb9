/*
 * Keeps the interest leg effective date business center aligned with the shared
 * MonetaryBusinessCenter property. A change there copies its value here and recomputes the dates.
 * A value read from XML is pushed back into MonetaryBusinessCenter. A GUI edit here only
 * recomputes the deal description.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;

        private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;

        public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter(__EQ_SW_ __eq_sw_)
            :
        base(__eq_sw_, __eq_sw_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter)
        {
            __EQ_SW_ = __eq_sw_;

            monetaryBusinessCenter = __EQ_SW_.MonetaryBusinessCenter;
            monetaryBusinessCenter.ValueChangedEvent += monetaryBusinessCenter_ValueChangedEvent;
        }

        public override void Delete()
        {
            __EQ_SW_ = null;

            base.Delete();
        }

        private void monetaryBusinessCenter_ValueChangedEvent()
        {
            Value = monetaryBusinessCenter.Value;
            __EQ_SW_.ComputeDates();
        }

        public override void ValueChanged_WhileLoadingFromXml()
        {
            // During loading the flow runs the other way, seeding the shared property from this
            // one.
            monetaryBusinessCenter.InitializeDuringTheLoading(Value);
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_SW_.DealDescription.Compute();
        }
    }
}
