/*
 * Holds the period part of the interest leg's reset frequency as a string property of its parent.
 * While loading from XML, it reads the sibling reset-frequency PeriodMultiplier. When both strings
 * are non-null, it passes the multiplier and its own period to the parent's
 * interestLeg_Periodicity through Compute_WhileLoadingFromXml. That is the same target the
 * calculation-period frequency Period feeds.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
		/// <summary>
		/// Binds to the reset-frequency member of the parent's TypedExtension and keeps the parent
		/// for the sibling lookup below.
		/// </summary>
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period(__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __eq_sw_schedulingMethodParameterDriven_FixedRateNo_):
			base(__eq_sw_schedulingMethodParameterDriven_FixedRateNo_, __eq_sw_schedulingMethodParameterDriven_FixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period) {
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = __eq_sw_schedulingMethodParameterDriven_FixedRateNo_;
		}

		// ============================================================
		// LIFE CYCLE
		// ============================================================
		public override void Delete() {
            // Clears the parent reference before the base clean-up.
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = null;
            base.Delete();
        }

		// ============================================================
		// NO GUI
		// ============================================================
		// __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period.NoGui
		public override void ValueChanged_WhileLoadingFromXml() {
			string multiplier = this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier.Value;
			string period = this.Value;

			// A null on either side, such as a multiplier not yet loaded, skips the call with no
			// fallback.
			if (multiplier != null && period != null) {
				this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.interestLeg_Periodicity.Compute_WhileLoadingFromXml(multiplier, period);
			}
		}

	}
}
