/*
 * Attaches a typed instance node to a parent __EQ_SW_SchedulingMethodListDateEntry_BEFR_ instance.
 * The constructor records the parent, stores itself in the parent's _YesYes_ slot, takes its
 * shared node from the rule set and creates the RCInterestXml_ child on the same parent. Build
 * creates the parent and then this node. Delete tears them down in reverse order: child first,
 * parent last.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_
	{
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes TypedExtension;
		#region Parent
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_ { get; set; }
		#endregion
		#region Extension Tree Root
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ { get; set; }
		#endregion
		#region Constructors
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes_(__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_)
			: base(__eq_sw_schedulingMethodListDateEntry_BEFR_, __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes)
		{
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_._YesYes_ = this;
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes;
			// sub-extensions
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_(__EQ_SW_SchedulingMethodListDateEntry_BEFR_);
		}
		#endregion
		#region PUBLIC Builder
		public static void Build(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
		{
			new __EQ_SW_SchedulingMethodListDateEntry_BEFR_(__eq_sw_schedulingMethodListDateEntry_);
			
			// The parent created on the line above is not kept, so this reads it back through
			// _BEFR_ on the entry; that member must already be set when this line runs.
			new __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes_(__eq_sw_schedulingMethodListDateEntry_._BEFR_);
		}
		#endregion
		#region Deletion
		public override void Delete()
		{
			// sub-extension deletion
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_ = __EQ_SW_SchedulingMethodListDateEntry_BEFR_;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_.Delete();
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ = null;
			// typed node
			TypedExtension = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_._YesYes_ = null;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;
			base.Delete();
			__eq_sw_schedulingMethodListDateEntry_BEFR_.Delete();
		}
		#endregion
	}
}
