/*
 * Holds the fixing-date offset of the interest leg's reset dates as an integer property of its
 * parent, starting at -2. BeforeChanging screens each edit: it shows a message box and returns
 * true for an empty value or one above zero, and returns false otherwise. After a change made in
 * the GUI, the property climbs the parent chain to the __EQ_SW_ object and asks it to recompute
 * the dates.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier : TypedPropertyInstance_Integer {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier(__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __eq_sw_schedulingMethodParameterDriven_fixedRateNo_):
			base(__eq_sw_schedulingMethodParameterDriven_fixedRateNo_, __eq_sw_schedulingMethodParameterDriven_fixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier) {
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = __eq_sw_schedulingMethodParameterDriven_fixedRateNo_;
		}

		// ============================================================
		// LIFE CYCLE
		// ============================================================
		public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = null;
            base.Delete();
        }

		/// <summary>
		/// A default of -2 already satisfies the check below that the offset must not be positive.
		/// </summary>
		public override void InitializeValue() {
			ValueInteger = -2;
		}

		// ============================================================
		// ERRCHECK FOR LIVE
		// ============================================================
		// __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier.ErrCheckForLive
		public override bool BeforeChanging(object oldValue, object newValue) {
			// errcheck_nonempty
			if ((string)newValue == "") {
				MessageBox.Show("The value of 'Interest Payment-to-Fixing date offset' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
				// Returning true marks the value as failing the check. The message tells the user
				// to press Escape to get the last correct value back.
				return true;
			}
			// errcheck_between
			if (Int64.Parse((string)newValue, NumberFormatInfo.InvariantInfo) > 0) {
				// Parsing uses the invariant culture into a 64-bit integer, so zero and negatives
				// pass. "-2" or "0" return false, while "5" parses to 5, is above zero and lands
				// here. Text that is not an integer makes Int64.Parse throw instead of showing a
				// message.
				MessageBox.Show("The value of 'Interest Payment-to-Fixing date offset' must be negative.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}

			// Both checks passed, so the new value is accepted.
			return false;
		}

		// ============================================================
		// GUI
		// ============================================================
		// __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier.Gui
		public override void ValueChanged_OccuringInTheGui() {
			// Each link of the parent chain up to __EQ_SW_ must be set for this call to reach
			// ComputeDates. Delete clears the first link, so this must not run after deletion.
			__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.ComputeDates();
		}
	}
}
