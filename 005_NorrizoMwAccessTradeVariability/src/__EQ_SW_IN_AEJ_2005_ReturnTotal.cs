
/*
 * Attaches an optional ReturnTotal supplement to the __EQ_SW_IN_AEJ_2005 entry. The definition
 * class links itself to its parent definition and subscribes to the shared
 * __EQ_SW_ReturnTotal_DivRatioInUL information under the code "IN_AEJ_2005". The instance class is
 * built once per parent instance; it creates the matching shared instance and removes it again in
 * Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_AEJ_2005_ReturnTotal : BaseSupplementExtensionOptional
    {
        public __EQ_SW_IN_AEJ_2005 __EQ_SW_IN_AEJ_2005;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_ReturnTotal_DivRatioInUL;
        /// <summary>
        /// The parent definition must already be on the rule set, because both the base call and
        /// the body read it.
        /// </summary>
        public __EQ_SW_IN_AEJ_2005_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_IN_AEJ_2005_ReturnTotal", ruleSet.__EQ_SW_IN_AEJ_2005, "ReturnTotal", ruleSet.__EQ_SW_IN_AEJ_2005.IsReturnTotal)
        {
            __EQ_SW_IN_AEJ_2005 = ruleSet.__EQ_SW_IN_AEJ_2005;
            __EQ_SW_IN_AEJ_2005._ReturnTotal = this;
            __subscribing__EQ_SW_ReturnTotal_DivRatioInUL = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL, "IN_AEJ_2005");
        }
    }


    public class __EQ_SW_IN_AEJ_2005_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_AEJ_2005_ __EQ_SW_IN_AEJ_2005_;
        public __EQ_SW_IN_AEJ_2005_ReturnTotal TypedExtension;
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;

        public __EQ_SW_IN_AEJ_2005_ReturnTotal_(__EQ_SW_IN_AEJ_2005_ __eq_sw_in_aej_2005_) : base(__eq_sw_in_aej_2005_, __eq_sw_in_aej_2005_.RuleSet.__EQ_SW_IN_AEJ_2005_ReturnTotal)
        {
            __EQ_SW_IN_AEJ_2005_ = __eq_sw_in_aej_2005_;
            __EQ_SW_IN_AEJ_2005_._ReturnTotal_ = this;

            TypedExtension = RuleSet.__EQ_SW_IN_AEJ_2005_ReturnTotal;
            // The shared instance is built on the root instance three levels up, reached through
            // __EQ_SW_IN_AEJ_ and then __EQ_SW_IN_.
            __EQ_SW_ReturnTotal_DivRatioInUL_ = new __EQ_SW_ReturnTotal_DivRatioInUL_(__EQ_SW_IN_AEJ_2005_.__EQ_SW_IN_AEJ_.__EQ_SW_IN_.__EQ_SW_);
        }
        public override void Delete()
        {
            __EQ_SW_ReturnTotal_DivRatioInUL_.Delete();
            __EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            TypedExtension = null;
            // The parent's back-link has to be cleared before the next line nulls the parent
            // field, since this line goes through that field.
            __EQ_SW_IN_AEJ_2005_._ReturnTotal_ = null;
            __EQ_SW_IN_AEJ_2005_ = null;
            base.Delete();
        }
    }


}
