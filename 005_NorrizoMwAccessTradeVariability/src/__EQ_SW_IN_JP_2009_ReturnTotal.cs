/*
 * Defines the optional "ReturnTotal" supplement extension under the rule set's __EQ_SW_IN_JP_2009
 * extension, handing the base its name, that parent and the parent's IsReturnTotal member. The
 * constructor links parent and child both ways and subscribes this extension to the rule set's
 * shared __EQ_SW_IN_ReturnTotal_PanAsia_2009 extension under the key "JP".
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_JP_2009_ReturnTotal : BaseSupplementExtensionOptional
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_IN_JP_2009 __EQ_SW_IN_JP_2009;
		SharedInfoExtensionSubscribing __subscribing__EQ_SW_IN_ReturnTotal_PanAsia_2009;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_IN_JP_2009_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_IN_JP_2009_ReturnTotal", ruleSet.__EQ_SW_IN_JP_2009, "ReturnTotal", ruleSet.__EQ_SW_IN_JP_2009.IsReturnTotal)
		{
			this.__EQ_SW_IN_JP_2009 = ruleSet.__EQ_SW_IN_JP_2009;
			// The parent keeps this back-reference in _ReturnTotal, so ruleSet.__EQ_SW_IN_JP_2009
			// has to be non-null when this constructor runs, or the base call and this line throw.
			this.__EQ_SW_IN_JP_2009._ReturnTotal = this;
			this.__subscribing__EQ_SW_IN_ReturnTotal_PanAsia_2009 = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009, "JP", null);

		}
		#endregion Constructors.

		//============================================================
		#region Extension Events.
		//============================================================


		#endregion Extension Events.

	}
}
