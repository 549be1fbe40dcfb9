/*
 * Termination date counterpart of the effective date business center. It copies each
 * MonetaryBusinessCenter change into its own value without recomputing anything, and on XML
 * loading hands its value to MonetaryBusinessCenter.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;

        private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;

        public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter(__EQ_SW_ __eq_sw_)
            :
        base(__eq_sw_, __eq_sw_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter)
        {
            __EQ_SW_ = __eq_sw_;

            monetaryBusinessCenter = __EQ_SW_.MonetaryBusinessCenter;
            monetaryBusinessCenter.ValueChangedEvent += monetaryBusinessCenter_ValueChangedEvent;
        }

        public override void Delete()
        {
            // The handler is detached before the reference is dropped, so later
            // MonetaryBusinessCenter changes no longer reach this deleted instance.
            monetaryBusinessCenter.ValueChangedEvent -= monetaryBusinessCenter_ValueChangedEvent;
            monetaryBusinessCenter = null;
            __EQ_SW_ = null;

            base.Delete();
        }

        private void monetaryBusinessCenter_ValueChangedEvent()
        {
            Value = monetaryBusinessCenter.Value;
        }

        public override void ValueChanged_WhileLoadingFromXml()
        {
            monetaryBusinessCenter.InitializeDuringTheLoading(Value);
        }
    }
}
