/*
 * Defines a roll-convention combo box for the interest leg at three levels: a shared rule-set node
 * that declares the property, a per-instance node holding a typed property instance, and that
 * typed property, which derives its items and value. Both items and value come from __EQ_SW_
 * helpers fed with the period string of the _FixedRate_._No_ sibling. The value also uses the
 * interest-leg effective unadjusted date and is recomputed each time that date raises
 * ValueChangedEvent. A change made in the GUI makes __EQ_SW_ recompute its dates, and each Delete
 * unhooks and nulls its links before base.Delete.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui : ChildBaseSharedInfoExtension
	{

		#region Parent
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		#endregion
		#region Properties
		public Property_ComboBox_WithDisplayedItems_Variable swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg;
		#endregion
		#region Constructors
		/// <summary>
		/// Declares the property with default "Pay Day", bound through an append-as-last adapter to
		/// the "interestLeg" node of the Info XML document, with no layout and no propagation to
		/// trade-set legs.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui(RuleSet ruleSet)
			: base(ruleSet,
				   "EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui",
				   ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR,
				   "RCInterestGui")
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
			// Properties
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg = new Property_ComboBox_WithDisplayedItems_Variable(
																						(Extension)this, // inheritance
																						nameof(swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg),
																						/* default */ "Pay Day",
																						new PropertyXmlAdapter(new XmlAdaptingInfo[]
																						{
																							new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, null, "interestLeg", new XmlValueExtractor_NodeValue())
																						}),
																						/* layout */ null,
																						IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion
	}

	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ : TypedExtensionInstance
	{
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_;
		#region Parent interface
		public IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ _Contributor_
		{
			// The explicit cast throws InvalidCastException if the parent's contributor object
			// does not implement this interface, and yields null if that member is null.
			get { return (IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_)__EQ_SW_SchedulingMethodListDateEntry_BEFR_._Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_; }
			// no named reference for optional parents
		}
		#endregion Parent interface
		#region Node
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui TypedExtension;
		#endregion Node
		#region Properties
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg;
		#endregion
		#region Constructors
		/// <summary>
		/// The typed property built at the end reads TypedExtension in its own base call, so
		/// TypedExtension must be assigned before that property is created.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_(__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_)
			: base(__eq_sw_schedulingMethodListDateEntry_BEFR_,
				   __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui)
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;
			// Node
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui;
			// typed properties
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg = new  __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg(this);
		}
		#endregion
		#region Deletion
		/// <summary>
		/// The typed property is deleted first so it unhooks from the date it listens to while its
		/// links are still set.
		/// </summary>
		public override void Delete()
		{
			// typed properties
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg.Delete();
			swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg = null;
			// Node
			TypedExtension = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;
			base.Delete();
		}
		#endregion
	}

	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
	{
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_;
		#region Link to sibling extension
		private __EQ_SW_ __EQ_SW_;
		#endregion

		#region Link to sibling properties

		// To Listen
		private __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
		#endregion

		#region Constructors
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg(
				__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ __eq_sw_schedulingMethodListDateEntry_BEFR_RCInterestGui_)
			: base(__eq_sw_schedulingMethodListDateEntry_BEFR_RCInterestGui_,
				   __eq_sw_schedulingMethodListDateEntry_BEFR_RCInterestGui_.TypedExtension.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg)
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ = __eq_sw_schedulingMethodListDateEntry_BEFR_RCInterestGui_;
			// Walks four parent links up to __EQ_SW_; a null link anywhere along the way throws
			// during construction.
			__EQ_SW_ =
				__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_.
					__EQ_SW_SchedulingMethodListDateEntry_BEFR_.
						__EQ_SW_SchedulingMethodListDateEntry_.
							__EQ_SW_SchedulingMethod_.
								__EQ_SW_;
			// link To Listen
			__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate = __EQ_SW_.interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
			// From here on every change of the effective date reruns compute; Delete must remove
			// this same handler, or the date keeps calling into a deleted instance.
			__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent += compute;
		}
		#endregion

		#region Deletion
		public override void Delete()
		{
			// link To Listen
			__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent -= compute;
			__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate = null;
			__EQ_SW_ = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ = null;
			base.Delete();
		}
		#endregion

		#region Helpers

		#region read others' values
		/// <summary>
		/// Read afresh on every call, so the item list and value follow the current period of the
		/// _FixedRate_._No_ sibling; the string is returned as it stands.
		/// </summary>
		private string getPeriodUppercase()
		{
			return __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_.__EQ_SW_SchedulingMethodListDateEntry_BEFR_.__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_._No_.swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period.Value;
		}
		#endregion

		#endregion

		#region Initialisation
		public override void InitializeItemList()
		{
			// One computation supplies both arrays, so the hidden and displayed items belong to
			// the same period.
			RollConventionItemLists all_RollConventionItemLists =  Norrizo.MwAccess.TradeVariability.__EQ_SW_.ComputeRollConventionItemLists(getPeriodUppercase());
			SetItemList(all_RollConventionItemLists.HiddenItems.ToArray(), all_RollConventionItemLists.DisplayedItems.ToArray());
		}
		#endregion

		#region Value Initialisation
		public override void InitializeValue()
		{
			// Shares compute with the date listener, so the first value and later recomputed ones
			// follow the same rule.
			compute();
		}
		#endregion

		#region Compute & Copy value
		/// <summary>
		/// Overwrites any value previously picked in the combo box with the one derived from the
		/// current period and the effective date's ValueDate.
		/// </summary>
		private void compute()
		{
			string period = getPeriodUppercase();
			Value =  Norrizo.MwAccess.TradeVariability.__EQ_SW_.ComputeRollConventionInitialValue(
					period, __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.ValueDate);
		}
		#endregion

		#region Optional user extension
		public override void ValueChanged_OccuringInTheGui()
		{
			// Runs when the value is changed in the GUI and asks the shared __EQ_SW_ instance to
			// recompute its dates.
			__EQ_SW_.ComputeDates();
		}
		#endregion
	}
}
