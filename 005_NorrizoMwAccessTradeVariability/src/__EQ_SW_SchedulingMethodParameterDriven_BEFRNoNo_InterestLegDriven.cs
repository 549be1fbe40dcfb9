/*
 * Declares the optional InterestLegDriven extension under the rule set's BEFRNoNo extension, binds
 * it to that parent's swbEquitySwapDetails_InterestLegDriven property, and links the two both
 * ways.
 */
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraBars;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven : BaseSupplementExtensionOptional
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo _No;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes _Yes;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo, "InterestLegDriven", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo.swbEquitySwapDetails_InterestLegDriven)
		{
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo;
			// The base call already reads the rule set's BEFRNoNo extension, so that extension
			// must exist before this one is built. The Yes extension's constructor fills _Yes
			// later.
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo._InterestLegDriven = this;
		}
	}

}
