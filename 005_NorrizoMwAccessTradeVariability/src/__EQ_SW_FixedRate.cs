/*
 * Declares the fixed-rate option at two levels: a rule-set extension placed under ruleSet.__EQ_SW
 * as "FixedRate", and its per-trade instance under an __EQ_SW_ instance. Each constructor links
 * itself into its parent.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_FixedRate :
	             BaseSupplementExtensionOptional
	{
		public __EQ_SW __EQ_SW;
		public __EQ_SW_FixedRateNo _No;
		public __EQ_SW_FixedRateYes _Yes;
		
		public __EQ_SW_FixedRate(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_FixedRate", ruleSet.__EQ_SW, "FixedRate", ruleSet.__EQ_SW.FixedRate)
		{
			this.__EQ_SW = ruleSet.__EQ_SW;
			this.__EQ_SW._FixedRate = this;
			
		}
	}

////////////////////////////////////////////////////////////////////////

	public class __EQ_SW_FixedRate_ :
				 TypedExtensionInstance
	{
		public __EQ_SW_ __EQ_SW_;
		public __EQ_SW_FixedRate TypedExtension;
		public __EQ_SW_FixedRateNo_ _No_;
		public __EQ_SW_FixedRateYes_ _Yes_;

		public __EQ_SW_FixedRate_(__EQ_SW_ __eq_sw_)
			: base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_FixedRate)
		{
			this.__EQ_SW_ = __eq_sw_;
			this.__EQ_SW_._FixedRate_ = this;

			TypedExtension = this.RuleSet.__EQ_SW_FixedRate;
		}

		public override void Delete()
		{
			// Links run both ways, so Delete clears the parent's pointer to this instance and this
			// instance's own pointers before calling base.Delete.
			TypedExtension = null;
			this.__EQ_SW_._FixedRate_ = null;
			this.__EQ_SW_ = null;

			base.Delete();
		}
	}
}
