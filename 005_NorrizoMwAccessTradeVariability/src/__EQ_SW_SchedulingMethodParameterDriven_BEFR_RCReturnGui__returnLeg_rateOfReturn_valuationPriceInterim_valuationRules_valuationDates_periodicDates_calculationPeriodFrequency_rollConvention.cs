/*
 * Item-list property that offers and sets the return leg's roll convention for the RCReturnGui_
 * contributor. Its choices come from __EQ_SW_.ComputeRollConventionItemLists for the current
 * return-leg period. Its value comes from ComputeRollConventionInitialValue, using that period and
 * the return leg's unadjusted effective date. A change to that date recomputes the value through
 * the subscribed compute handler, and a GUI edit makes __EQ_SW_ recompute its dates.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_;

		private __EQ_SW_ __EQ_SW_;
		private __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention(__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ __eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui_)
			: base(__eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui_, __eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui_.TypedExtension.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention)
		{
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ = __eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui_;

			// Walks up to the __EQ_SW_ instance through BEFR_, SchedulingMethodParameterDriven_
			// and SchedulingMethod_.
			__EQ_SW_ = __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_;

			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate = __EQ_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate;
			// From here on, each effective-date change reruns compute and overwrites Value. Delete
			// must remove this handler so that the date property stops calling a deleted instance.
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent += compute;
		}

		public override void Delete()
		{
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent -= compute;
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate = null;

			__EQ_SW_ = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ = null;

			base.Delete();
		}

		string getPeriodUppercase()
		{
			// Reads the period from the BulletEquityNo_ instance, so that instance must exist
			// whenever items or values are computed.
			return __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_.__EQ_SW_SchedulingMethodParameterDriven_._BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period.Value;
		}

		public override void InitializeItemList()
		{
			RollConventionItemLists rollConventionItemLists = __EQ_SW_.ComputeRollConventionItemLists(getPeriodUppercase());

			// The item list is computed from the period at the moment of the call. compute does
			// not rebuild it when the effective date changes.
			SetItemList(rollConventionItemLists.HiddenItems.ToArray(), rollConventionItemLists.DisplayedItems.ToArray());
		}

		public override void InitializeValue()
		{
			compute();
		}

		void compute()
		{
			string period = getPeriodUppercase();

			Value = __EQ_SW_.ComputeRollConventionInitialValue(period, __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate);
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_SW_.ComputeDates();
		}
	}
}
