/*
 * Per-trade instance of the "Yes" choice under InterestLegDriven, the counterpart of the No_
 * instance. It registers as the parent's _Yes_ and owns one RCInterestGui_ contributor, bound to
 * the BEFR_ instance reached through the parent chain. Build constructs the parent and then this
 * child. Delete releases the contributor and the links, then deletes the parent.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraBars;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes TypedExtension;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_
		{
			get;
			set;
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_
		{
			get
			{
				// Only valid while the parent link is set, because Delete nulls it.
				return __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_;
			}
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes_(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_)
			: base(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_, __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes)
		{
			// Assigned first because the BEFR_ getter used on the contributor line goes through
			// this field.
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ = __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_;
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_._Yes_ = this;

			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);
		}

		public static void Build(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_)
		{
			// The parent constructor stores itself in the BEFRNoNo_ instance's _InterestLegDriven_
			// field, which the next line reads, so these two lines cannot be swapped.
			new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_);
			new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes_(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_._InterestLegDriven_);
		}

		public override void Delete()
		{
			// Saved before the field is cleared so that the parent can still be deleted at the
			// end.
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ _InterestLegDriven_ = __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_.Delete();
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ = null;

			TypedExtension = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_._Yes_ = null;
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ = null;

			base.Delete();

			// Deleting the chosen child also removes the InterestLegDriven_ parent, so the choice
			// and its parent live and die together.
			_InterestLegDriven_.Delete();
		}
	}

}
