
/*
 * Attaches an optional ReturnTotal supplement to the __EQ_SW_IN_AEJ_2009 entry. The definition
 * registers on its parent definition and subscribes to the shared
 * __EQ_SW_IN_ReturnTotal_PanAsia_2009 information with the code "AEJ". Each instance is made for
 * one parent instance; it builds the matching shared instance and deletes it before releasing its
 * own links.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_AEJ_2009_ReturnTotal : BaseSupplementExtensionOptional
    {
        public __EQ_SW_IN_AEJ_2009 __EQ_SW_IN_AEJ_2009;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_IN_ReturnTotal_PanAsia_2009;
        /// <summary>
        /// ruleSet.__EQ_SW_IN_AEJ_2009 must be built beforehand, because the base call reads both
        /// it and its IsReturnTotal.
        /// </summary>
        public __EQ_SW_IN_AEJ_2009_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_IN_AEJ_2009_ReturnTotal", ruleSet.__EQ_SW_IN_AEJ_2009, "ReturnTotal", ruleSet.__EQ_SW_IN_AEJ_2009.IsReturnTotal)
        {
            __EQ_SW_IN_AEJ_2009 = ruleSet.__EQ_SW_IN_AEJ_2009;
            __EQ_SW_IN_AEJ_2009._ReturnTotal = this;
            __subscribing__EQ_SW_IN_ReturnTotal_PanAsia_2009 = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009, "AEJ");
        }
    }


    public class __EQ_SW_IN_AEJ_2009_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_AEJ_2009_ __EQ_SW_IN_AEJ_2009_;
        public __EQ_SW_IN_AEJ_2009_ReturnTotal TypedExtension;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_;

        public __EQ_SW_IN_AEJ_2009_ReturnTotal_(__EQ_SW_IN_AEJ_2009_ __eq_AM_SW_
        ) : base(__eq_AM_SW_, __eq_AM_SW_.RuleSet.__EQ_SW_IN_AEJ_2009_ReturnTotal)
        {
            __EQ_SW_IN_AEJ_2009_ = __eq_AM_SW_;
            __EQ_SW_IN_AEJ_2009_._ReturnTotal_ = this;

            TypedExtension = RuleSet.__EQ_SW_IN_AEJ_2009_ReturnTotal;
            // Unlike the DivRatioInUL variants, the shared instance hangs off the __EQ_SW_IN_
            // instance two levels up, not off the root.
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_ = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_(__EQ_SW_IN_AEJ_2009_.__EQ_SW_IN_AEJ_.__EQ_SW_IN_);
        }
        public override void Delete()
        {
            // The shared instance is deleted first, while the field still holds it; the field is
            // nulled only afterwards.
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_.Delete();
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_ = null;
            TypedExtension = null;
            __EQ_SW_IN_AEJ_2009_._ReturnTotal_ = null;
            __EQ_SW_IN_AEJ_2009_ = null;
            base.Delete();
        }
    }


}
