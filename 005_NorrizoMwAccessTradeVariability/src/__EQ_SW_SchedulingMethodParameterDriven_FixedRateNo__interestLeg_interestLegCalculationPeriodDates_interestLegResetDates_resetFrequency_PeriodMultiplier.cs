/*
 * Holds the multiplier part of the interest leg's reset frequency as a string property of its
 * parent, bound to the matching TypedExtension member. The sibling reset-frequency Period property
 * reads this Value while loading from XML. A null here at that moment skips the periodicity
 * computation.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier(__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __eq_sw_schedulingMethodParameterDriven_FixedRateNo_):
			base(__eq_sw_schedulingMethodParameterDriven_FixedRateNo_, __eq_sw_schedulingMethodParameterDriven_FixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier) {
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = __eq_sw_schedulingMethodParameterDriven_FixedRateNo_;
		}

		// ============================================================
		// LIFE CYCLE
		// ============================================================
		public override void Delete() {
            // Drops the parent reference before the base clean-up runs.
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = null;
            base.Delete();
        }
	}
}
