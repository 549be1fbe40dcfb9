/*
 * Per-trade instance of the BEFR NoYes branch. It records itself as the BEFR_ instance's _NoYes_
 * and creates the RCReturnXml_ and RCInterestXml_ contributors for that instance. Build first
 * creates the BEFR_ instance under a SchedulingMethodParameterDriven_ instance and then this
 * child. Delete removes the contributors, clears the links and finally deletes BEFR_ as well.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraBars;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes TypedExtension;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_
		{
			get;
			set;
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_
		{
			get;
			set;
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
		{
			get;
			set;
		}

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_)
			: base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes)
		{
			// Set before the contributors are created, because both are constructed from this
			// reference.
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_._NoYes_ = this;

			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);
		}

		public static void Build(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_)
		{
			// The next line reads _BEFR_ from the parent, so the BEFR_ instance must be created
			// first.
			new __EQ_SW_SchedulingMethodParameterDriven_BEFR_(__eq_sw_schedulingMethodParameterDriven_);
			new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes_(__eq_sw_schedulingMethodParameterDriven_._BEFR_);
		}

		public override void Delete()
		{
			// Captured before the property is nulled so that the BEFR_ instance can still be
			// deleted after base.Delete.
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_ _BEFR_ = __EQ_SW_SchedulingMethodParameterDriven_BEFR_;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_.Delete();
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_ = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_.Delete();
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ = null;

			TypedExtension = null;

			__EQ_SW_SchedulingMethodParameterDriven_BEFR_._NoYes_ = null;
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;

			base.Delete();

			// Removing this branch removes its BEFR_ parent as well.
			_BEFR_.Delete();
		}
	}
}
