/*
 * Interest leg effective date, derived from the return leg effective date moved by the equity
 * payment offset in working days, using convention "F" and the EQ instance's holiday days. It is
 * filled in on initialization only when empty and left alone while loading XML. A GUI edit raises
 * ValueChangedEvent and recomputes the deal's dates.
 */
using System;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_Date
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate(__EQ_SW_ __eq_sw_)
            :
        base(__eq_sw_, __eq_sw_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate)
        {
            __EQ_SW_ = __eq_sw_;
        }

        public override void Delete()
        {
            __EQ_SW_ = null;

            base.Delete();
        }

        public event EventDelegate ValueChangedEvent;

        public override void InitializeValue()
        {
            if (!ValueDate.HasValue)
                Compute();
        }

        public void Compute()
        {
            DateTime? effectiveDate = __EQ_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate;
            // With no return leg effective date, the current value stays as it is.
            if (!effectiveDate.HasValue)
                return;

            int shift = Convert.ToInt32(__EQ_SW_.EquityPaymentOffset.ValueInteger);
            var holidays = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays;

            ValueDate = SeveralWorkingDaysJumper.Compute(effectiveDate.Value, shift, "F", holidays);
        }

        public override void ValueChanged_WhileLoadingFromXml()
        {
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Subscribers are notified before ComputeDates runs.
            if (ValueChangedEvent != null)
                ValueChangedEvent();

            __EQ_SW_.ComputeDates();
        }
    }
}
