/*
 * Per-trade instance of the InterestLegDriven extension, linked both ways with its BEFRNoNo_
 * parent through _InterestLegDriven_. The choice instances set and clear _No_ and _Yes_ themselves
 * and call this Delete last, so this Delete only releases the upward links.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraBars;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ : TypedExtensionInstance
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven TypedExtension;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo_ _No_;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes_ _Yes_;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_)
			: base(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_, __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven)
		{
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ = __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_;
			// The children's constructors and Build methods read this back-reference right after
			// construction to find the new instance.
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_._InterestLegDriven_ = this;

			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven;
		}

		public override void Delete()
		{
			TypedExtension = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_._InterestLegDriven_ = null;
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ = null;

			base.Delete();
		}
	}

}
