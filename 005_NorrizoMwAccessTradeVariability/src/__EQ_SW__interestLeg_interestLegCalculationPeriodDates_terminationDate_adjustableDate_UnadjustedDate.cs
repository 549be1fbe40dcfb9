/*
 * Interest leg termination date, derived from the return leg termination date shifted by the
 * equity payment offset in working days, using convention "F" and the EQ holiday days; it is
 * computed on initialization only when still empty. A GUI edit copies the date to the final
 * payment date when scheduling is list date entry with bullet equity set to No. It then recomputes
 * the dates unless DoNotComputeDates is set, and finally raises ValueChangedEvent.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_Date
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate(__EQ_SW_ __eq_sw_)
            :
        base(__eq_sw_, __eq_sw_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate)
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
            DateTime? terminationDate = __EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate;
            if (!terminationDate.HasValue)
                return;

            int shift = Convert.ToInt32(__EQ_SW_.EquityPaymentOffset.Value);
            var holidays = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays;

            ValueDate = SeveralWorkingDaysJumper.Compute(terminationDate.Value, shift, "F", holidays);
        }

        /// <summary>
        /// While this is true, a GUI change skips ComputeDates; the copy to the final payment date
        /// and the event still happen.
        /// </summary>
        public bool DoNotComputeDates = false;
        public override void ValueChanged_OccuringInTheGui()
        {
            if (__EQ_SW_._SchedulingMethod_ != null && __EQ_SW_._SchedulingMethod_._ListDateEntry_ != null && __EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_ != null)
            {
                __EQ_SW_._SchedulingMethod_._ListDateEntry_.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate.ValueDate = ValueDate;
            }

            if (!DoNotComputeDates)
                __EQ_SW_.ComputeDates();

            if (ValueChangedEvent != null)
                ValueChangedEvent();
        }
    }
}
