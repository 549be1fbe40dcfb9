/*
 * Per-trade instance of the fixed-rate toggle under a list date entry. The constructor takes its
 * definition from the rule set and stores itself in the entry's _FixedRate_ field. The No_
 * constructor fills the _No_ slot. Delete clears the definition and both links to the entry before
 * the base cleanup.
 */
namespace Norrizo.MwAccess.TradeVariability {
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;

public class __EQ_SW_SchedulingMethodListDateEntry_FixedRate_ : TypedExtensionInstance {  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRate TypedExtension;
	
	// Possible Toggle Alternative instances:
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ _No_;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes_ _Yes_;
	
// _V_ Generated ........ constructor  &  Delete()

	public __EQ_SW_SchedulingMethodListDateEntry_FixedRate_(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
		: base (__eq_sw_schedulingMethodListDateEntry_, __eq_sw_schedulingMethodListDateEntry_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRate)
	{
		__EQ_SW_SchedulingMethodListDateEntry_ = __eq_sw_schedulingMethodListDateEntry_;
		__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_ = this; 
		TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRate;  // _R_ Generated
	}
	
	public override void Delete()
	{
		TypedExtension = null;
		// Cleared while the entry reference is still held. Swapping this line with the next one
		// would throw.
		__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_ = null;
		__EQ_SW_SchedulingMethodListDateEntry_ = null;
		base.Delete();
	}
}
}
