
/*
 * Attaches an optional ReturnTotal supplement to the __EQ_SW_SH_AEJ_2008 entry. The definition
 * links itself to its parent definition and subscribes to the shared
 * __EQ_SW_ReturnTotal_DivRatioInUL information under the code "SH_AEJ_2008". Each instance, built
 * for one parent instance, creates the matching shared instance and deletes it again before
 * dropping its links.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_AEJ_2008_ReturnTotal : BaseSupplementExtensionOptional
    {
        public __EQ_SW_SH_AEJ_2008 __EQ_SW_SH_AEJ_2008;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_ReturnTotal_DivRatioInUL;
        /// <summary>
        /// ruleSet.__EQ_SW_SH_AEJ_2008 must exist before this runs, because both the base call and
        /// the body read it.
        /// </summary>
        public __EQ_SW_SH_AEJ_2008_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_AEJ_2008_ReturnTotal", ruleSet.__EQ_SW_SH_AEJ_2008, "ReturnTotal", ruleSet.__EQ_SW_SH_AEJ_2008.IsReturnTotal)
        {
            __EQ_SW_SH_AEJ_2008 = ruleSet.__EQ_SW_SH_AEJ_2008;
            __EQ_SW_SH_AEJ_2008._ReturnTotal = this;
            __subscribing__EQ_SW_ReturnTotal_DivRatioInUL = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL, "SH_AEJ_2008");
        }
    }


    public class __EQ_SW_SH_AEJ_2008_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_SH_AEJ_2008_ __EQ_SW_SH_AEJ_2008_;
        public __EQ_SW_SH_AEJ_2008_ReturnTotal TypedExtension;
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;

        public __EQ_SW_SH_AEJ_2008_ReturnTotal_(__EQ_SW_SH_AEJ_2008_ __eq_AM_SW_
        ) : base(__eq_AM_SW_, __eq_AM_SW_.RuleSet.__EQ_SW_SH_AEJ_2008_ReturnTotal)
        {
            __EQ_SW_SH_AEJ_2008_ = __eq_AM_SW_;
            __EQ_SW_SH_AEJ_2008_._ReturnTotal_ = this;

            TypedExtension = RuleSet.__EQ_SW_SH_AEJ_2008_ReturnTotal;
            // The shared instance is built on the root instance three levels up, reached through
            // __EQ_SW_SH_AEJ_ and then __EQ_SW_SH_.
            __EQ_SW_ReturnTotal_DivRatioInUL_ = new __EQ_SW_ReturnTotal_DivRatioInUL_(__EQ_SW_SH_AEJ_2008_.__EQ_SW_SH_AEJ_.__EQ_SW_SH_.__EQ_SW_);
        }
        public override void Delete()
        {
            __EQ_SW_ReturnTotal_DivRatioInUL_.Delete();
            __EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            TypedExtension = null;
            // Clearing the back-link has to come before the next line nulls the parent field,
            // because this line goes through that field.
            __EQ_SW_SH_AEJ_2008_._ReturnTotal_ = null;
            __EQ_SW_SH_AEJ_2008_ = null;
            base.Delete();
        }
    }


}
