/*
 * Keeps the business center of the interest leg's reset fixing dates in step with the trade-wide
 * MonetaryBusinessCenter, which it reaches through the parent chain. The sync runs both ways.
 * Changes to the shared business center are copied into this property through its
 * ValueChangedEvent. A value read from XML is pushed into the shared one with
 * InitializeDuringTheLoading. The constructor subscribes to the event, and Delete is what detaches
 * this property from it again.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
		/// <summary>
		/// The shared business center this property mirrors. It is set once in the constructor and
		/// cleared in Delete.
		/// </summary>
		private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;

		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter(__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __eq_sw_schedulingMethodParameterDriven_fixedRateNo_):
			base(__eq_sw_schedulingMethodParameterDriven_fixedRateNo_, __eq_sw_schedulingMethodParameterDriven_fixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter) {
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = __eq_sw_schedulingMethodParameterDriven_fixedRateNo_;
			// The whole chain up to __EQ_SW_ must exist at construction time, since any null link
			// makes this line throw.
			monetaryBusinessCenter = this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
			// From here on, every change to the shared business center overwrites this property's
			// value.
			monetaryBusinessCenter.ValueChangedEvent += new EventDelegate(monetaryBusinessCenter_ValueChangedEvent);
		}

		// ============================================================
		// LIFE CYCLE
		// ============================================================
		public override void Delete() {
			// A fresh delegate over the same method and target removes the one added in the
			// constructor, because C# matches delegates by method and target. This must happen
			// before the field is nulled on the next line.
			monetaryBusinessCenter.ValueChangedEvent -= new EventDelegate(monetaryBusinessCenter_ValueChangedEvent);
			monetaryBusinessCenter = null;
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = null;
            base.Delete();
        }

		// ============================================================
		// WHEN VALUE CHANGED
		// ============================================================
		private void monetaryBusinessCenter_ValueChangedEvent() {
			// Copies the shared value in without comparing it first, so each event assigns.
			this.Value = monetaryBusinessCenter.Value;
		}

		// ============================================================
		// NO GUI
		// ============================================================
		// __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter.NoGui
		public override void ValueChanged_WhileLoadingFromXml() {
			// During loading the direction reverses: this property's XML value seeds the shared
			// business center.
			monetaryBusinessCenter.InitializeDuringTheLoading(this.Value);
		}

		// ============================================================
		// INITIALIZE VALUE
		// ============================================================
		// __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter.InitializeValue
		public override void InitializeValue() {
			// Starts from whatever the shared business center holds at that moment.
			this.Value = monetaryBusinessCenter.Value;
		}
	}
}
