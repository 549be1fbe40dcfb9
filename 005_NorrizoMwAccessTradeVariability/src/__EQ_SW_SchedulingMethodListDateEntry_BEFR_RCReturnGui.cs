/*
 * Mirrors the interest-leg roll convention for the return leg: a shared rule-set node declares the
 * combo-box property, a per-instance node holds its typed instance, and that typed property fills
 * its items and value through __EQ_SW_ helpers. The period comes from the valuation-date period of
 * the _BulletEquityNo_ sibling. The value also uses the return-leg effective unadjusted date, and
 * each ValueChangedEvent of that date reruns the value computation. A GUI change asks __EQ_SW_ to
 * recompute its dates, and each Delete unhooks and nulls its links before base.Delete.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui : ChildBaseSharedInfoExtension
	{

		#region Parent
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		#endregion
		#region Properties
		public Property_ComboBox_WithDisplayedItems_Variable swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg;
		#endregion
		#region Constructors
		/// <summary>
		/// Declares the property with default "Val Day", bound as the last child of the "returnLeg"
		/// node of the Info XML document, with no layout and no propagation to trade-set legs.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui(RuleSet ruleSet)
			: base(ruleSet,
				   "EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui",
				   ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR,
				   "RCReturnGui")
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
			var bulletEquityNo = __EQ_SW_SchedulingMethodListDateEntry_BEFR.__EQ_SW_SchedulingMethodListDateEntry._BulletEquityNo;
			// Properties
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg = new Property_ComboBox_WithDisplayedItems_Variable(
																						(Extension)this, // inheritance
																						nameof(swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg),
																						/* default */ "Val Day",
																						new PropertyXmlAdapter(new XmlAdaptingInfo[]
																						{
																							new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, null, "returnLeg", new XmlValueExtractor_NodeValue())
																						}),
																						/* layout */ null,
																						IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion
	}

	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ : TypedExtensionInstance
	{
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_;
		#region Parent interface
		public IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ _Contributor_
		{
			// An explicit cast: it throws InvalidCastException when the parent's contributor
			// object is of another type, and passes null through.
			get { return (IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_)__EQ_SW_SchedulingMethodListDateEntry_BEFR_._Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_; }
			// no named reference for optional parents
		}
		#endregion Parent interface
		#region Node
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui TypedExtension;
		#endregion Node
		#region Properties
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg;
		#endregion
		#region Constructors
		/// <summary>
		/// TypedExtension is set before the typed property is built because that property's base
		/// call reads its declaration from it.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_(__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_)
			: base(__eq_sw_schedulingMethodListDateEntry_BEFR_,
				   __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui)
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;
			// Node
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui;
			// typed properties
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg = new  __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg(this);
		}
		#endregion
		#region Deletion
		/// <summary>
		/// The property goes first so its date subscription is removed while its links are still
		/// valid.
		/// </summary>
		public override void Delete()
		{
			// typed properties
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg.Delete();
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg = null;
			// Node
			TypedExtension = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;
			base.Delete();
		}
		#endregion
	}

	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
	{
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_;
		#region Link to sibling extension
		private __EQ_SW_ __EQ_SW_;
		#endregion

		#region Link to sibling properties

		// To Listen
		private __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate;
		#endregion

		#region Constructors
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg(
				__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ __eq_sw_schedulingMethodListDateEntry_BEFR_RCReturnGui_)
			: base(__eq_sw_schedulingMethodListDateEntry_BEFR_RCReturnGui_,
				   __eq_sw_schedulingMethodListDateEntry_BEFR_RCReturnGui_.TypedExtension.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg)
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ = __eq_sw_schedulingMethodListDateEntry_BEFR_RCReturnGui_;
			// Four parent links up lead to __EQ_SW_; every link must be set when this property is
			// built, or construction throws.
			__EQ_SW_ =
				__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_.
					__EQ_SW_SchedulingMethodListDateEntry_BEFR_.
						__EQ_SW_SchedulingMethodListDateEntry_.
							__EQ_SW_SchedulingMethod_.
								__EQ_SW_;
			// link To Listen
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate = __EQ_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate;
			// Subscribes compute so each change of the return-leg effective date reassigns Value;
			// Delete removes the same handler.
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent += compute;
		}
		#endregion

		#region Deletion
		/// <summary>
		/// Unsubscribing before the links are nulled keeps the date from invoking compute on a
		/// deleted instance, where the null fields would throw.
		/// </summary>
		public override void Delete()
		{
			// link To Listen
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent -= compute;
			__EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate = null;
			__EQ_SW_ = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ = null;
			base.Delete();
		}
		#endregion

		#region Helpers

		#region read others' values
		private string getPeriodUppercase()
		{
			// Read per call from the _BulletEquityNo_ sibling, rather than from _FixedRate_._No_
			// as on the interest leg, and returned unchanged.
			return __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_.__EQ_SW_SchedulingMethodListDateEntry_BEFR_.__EQ_SW_SchedulingMethodListDateEntry_._BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period.Value;
		}
		#endregion

		#endregion

		#region Initialisation
		public override void InitializeItemList()
		{
			// The hidden and displayed arrays come from the same computation for the current
			// period.
			RollConventionItemLists all_RollConventionItemLists =  Norrizo.MwAccess.TradeVariability.__EQ_SW_.ComputeRollConventionItemLists(getPeriodUppercase());
			SetItemList(all_RollConventionItemLists.HiddenItems.ToArray(), all_RollConventionItemLists.DisplayedItems.ToArray());
		}
		#endregion

		#region Value Initialisation
		public override void InitializeValue()
		{
			// Uses compute, so the initial value already reflects the effective date present at
			// initialisation.
			compute();
		}
		#endregion

		#region Compute & Copy value
		private void compute()
		{
			string period = getPeriodUppercase();
			// Replaces any earlier selection with the value derived from the period and the
			// effective date's ValueDate.
			Value =  Norrizo.MwAccess.TradeVariability.__EQ_SW_.ComputeRollConventionInitialValue(
					period, __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate);
		}
		#endregion

		#region Optional user extension
		public override void ValueChanged_OccuringInTheGui()
		{
			// Fires only for changes made in the GUI and tells __EQ_SW_ to recompute its dates.
			__EQ_SW_.ComputeDates();
		}
		#endregion
	}
}
