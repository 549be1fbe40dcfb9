
/*
 * Pairs a shared rule-set node, which declares no properties, with a per-instance node attached to
 * a parent __EQ_SW_SchedulingMethodListDateEntry_BEFR_. The YesYes_ constructor creates the
 * instance, and its Delete removes it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml : ChildBaseSharedInfoExtension
	{

		#region Parent
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		#endregion
		#region Constructors
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml(RuleSet ruleSet)
			: base(ruleSet,
				   "EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml",
				   ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR,
				   "RCInterestXml")
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
		}
		#endregion
	}

	public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ : TypedExtensionInstance
	{
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_;
		#region Parent interface
		public IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ _Contributor_
		{
			// Casts the parent's contributor member: a non-null object of another type throws
			// InvalidCastException, and null is returned as null.
			get { return (IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_)__EQ_SW_SchedulingMethodListDateEntry_BEFR_._Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_; }
			// no named reference for optional parents
		}
		#endregion Parent interface
		#region Node
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml TypedExtension;
		#endregion Node
		#region Properties
		#endregion
		#region Constructors
		/// <summary>
		/// Reads its node from the parent's RuleSet in the base call, so that rule set must already
		/// carry it.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_(__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_)
			: base(__eq_sw_schedulingMethodListDateEntry_BEFR_,
				   __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml)
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;
			// Node
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml;
		}
		#endregion
		#region Deletion
		/// <summary>
		/// With no properties to delete, only the node and parent links are cleared before
		/// base.Delete; the parent itself is left for its owner to delete.
		/// </summary>
		public override void Delete()
		{
			TypedExtension = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;
			base.Delete();
		}
		#endregion
	}
}
