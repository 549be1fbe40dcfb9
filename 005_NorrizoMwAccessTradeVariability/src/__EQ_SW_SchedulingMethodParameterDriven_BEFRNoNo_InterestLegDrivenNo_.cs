/*
 * Per-trade instance of the "No" choice under InterestLegDriven. It attaches to an
 * InterestLegDriven_ parent instance, records itself as that parent's _No_, and creates the
 * RCReturnGui_ and RCInterestXml_ contributors, both bound to the BEFR_ instance two levels up.
 * Build creates the parent and then this child. Delete tears down the contributors, then this
 * instance, then the parent, so the parent does not outlive its choice.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_, IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo TypedExtension;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_
		{
			get;
			set;
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
		{
			get;
			set;
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_
		{
			get
			{
				// Walks the parent links up to the BEFR_ instance, so it only works while the
				// parent field is set, that is, before Delete.
				return __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_;
			}
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo_(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_)
			: base(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_, __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo)
		{
			// Must be set before the contributor constructors below, because they read the BEFR_
			// property, which goes through this field.
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ = __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_;
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_._No_ = this;

			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);
		}

		public static void Build(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_)
		{
			// Order matters because the parent constructor stores itself in _InterestLegDriven_,
			// which the next line reads. Each call makes a fresh parent that replaces any earlier
			// link.
			new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_);
			new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo_(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_._InterestLegDriven_);
		}

		public override void Delete()
		{
			// Kept in a local because the field is nulled below, yet the parent still has to be
			// deleted last.
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ _InterestLegDriven_ = __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_.Delete();
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_.Delete();
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ = null;

			TypedExtension = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_._No_ = null;
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ = null;

			base.Delete();

			// The parent instance is deleted after this one, once this child no longer refers back
			// to it.
			_InterestLegDriven_.Delete();
		}
	}
}
