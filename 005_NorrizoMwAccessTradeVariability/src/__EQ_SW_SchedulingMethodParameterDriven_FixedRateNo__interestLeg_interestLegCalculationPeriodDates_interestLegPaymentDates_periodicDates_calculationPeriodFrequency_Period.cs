/*
 * Holds the period part of the interest leg's calculation-period frequency as a string property of
 * its parent __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ object. The property is bound to
 * the matching member of the parent's TypedExtension. When its value arrives while loading from
 * XML, it pairs itself with the sibling calculation-period PeriodMultiplier property and passes
 * both strings to the parent's interestLeg_Periodicity, which derives the periodicity from the
 * loaded pair.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
		/// <summary>
		/// The base call reads the bound member straight from the argument's TypedExtension, so the
		/// parent must already expose it when this runs.
		/// </summary>
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period(__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __eq_sw_schedulingMethodParameterDriven_FixedRateNo_):
			base(__eq_sw_schedulingMethodParameterDriven_FixedRateNo_, __eq_sw_schedulingMethodParameterDriven_FixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period) {
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = __eq_sw_schedulingMethodParameterDriven_FixedRateNo_;
		}

		// ============================================================
		// LIFE CYCLE
		// ============================================================
		public override void Delete() {
            // Drops the parent reference before the base clean-up, so the property no longer
            // reaches its parent after deletion.
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = null;
            base.Delete();
        }

		// ============================================================
		// NO GUI
		// ============================================================
		// __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period.NoGui
		public override void ValueChanged_WhileLoadingFromXml() {
			string multiplier = this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier.Value;
			string period = this.Value;

			// Skips the computation while either half is still null, for example when the
			// multiplier has not been read yet. Once both are non-null, they are passed unchanged,
			// multiplier first.
			if (multiplier != null && period != null) {
				this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.interestLeg_Periodicity.Compute_WhileLoadingFromXml(multiplier, period);
			}
		}

	}
}
