/*
 * Adds a total-return option for one schema variant that brings in a shared dividend-ratio block
 * instead of defining properties of its own. The rule-set class subscribes to the shared
 * __EQ_SW_ReturnTotal_DivRatioInUL definition, passing "SH_EU_2007". The per-document instance
 * creates that block's instance on the __EQ_SW_ instance reached through its parents and deletes
 * it first on teardown.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    // Extension for __SH_EU_2007 schema
    public class __EQ_SW_SH_EU_2007_ReturnTotal : BaseSupplementExtensionOptional
    {
        public __EQ_SW_SH_EU_2007 __EQ_SW_SH_EU_2007;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_ReturnTotal_DivRatioInUL;

        public __EQ_SW_SH_EU_2007_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_EU_2007_ReturnTotal", ruleSet.__EQ_SW_SH_EU_2007, "ReturnTotal", ruleSet.__EQ_SW_SH_EU_2007.IsReturnTotal)
        {
            __EQ_SW_SH_EU_2007 = ruleSet.__EQ_SW_SH_EU_2007;
            __EQ_SW_SH_EU_2007._ReturnTotal = this;
            __subscribing__EQ_SW_ReturnTotal_DivRatioInUL = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL, "SH_EU_2007", null);
        }
    }

    public class __EQ_SW_SH_EU_2007_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_SH_EU_2007_ __EQ_SW_SH_EU_2007_;
        public __EQ_SW_SH_EU_2007_ReturnTotal TypedExtension;
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;

        public __EQ_SW_SH_EU_2007_ReturnTotal_(__EQ_SW_SH_EU_2007_ __eq_sw_sh_eu_2007_) : base(__eq_sw_sh_eu_2007_, __eq_sw_sh_eu_2007_.RuleSet.__EQ_SW_SH_EU_2007_ReturnTotal)
        {
            __EQ_SW_SH_EU_2007_ = __eq_sw_sh_eu_2007_;
            __EQ_SW_SH_EU_2007_._ReturnTotal_ = this;
            TypedExtension = RuleSet.__EQ_SW_SH_EU_2007_ReturnTotal;
            // Built on the __EQ_SW_ instance three parent links up rather than on this instance;
            // this object still keeps the reference and deletes it in Delete.
            __EQ_SW_ReturnTotal_DivRatioInUL_ = new __EQ_SW_ReturnTotal_DivRatioInUL_(__EQ_SW_SH_EU_2007_.__EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_SW_);
        }

        public override void Delete()
        {
            __EQ_SW_ReturnTotal_DivRatioInUL_.Delete();
            __EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            TypedExtension = null;
            __EQ_SW_SH_EU_2007_._ReturnTotal_ = null;
            __EQ_SW_SH_EU_2007_ = null;
            base.Delete();
        }
    }
}
