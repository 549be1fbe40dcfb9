/*
 * Adds an optional "HongKongLike" block to the volatility extension, with a single non-deliverable
 * check box. The definition class is registered once per RuleSet, and it is present only when
 * IsHongKongLike holds. The per-document instance creates the check box instance, whose value is
 * kept in step with the parent instance's HasFxFeature flag. That flag is read into the check box
 * on load and written back from it on each GUI change.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_VO_HongKongLike : BaseSupplementExtensionOptional
    {
        public __EQ_AEJ_VO __EQ_AEJ_VO;

        public Property_CheckBox NonDeliverable;

        public __EQ_AEJ_VO_HongKongLike(RuleSet ruleSet)
            : base(ruleSet, "EQ_AEJ_VO_HongKongLike", ruleSet.__EQ_AEJ_VO, "HongKongLike", ruleSet.__EQ_AEJ_VO.IsHongKongLike)
        {
            __EQ_AEJ_VO = ruleSet.__EQ_AEJ_VO;
            __EQ_AEJ_VO._HongKongLike = this;

            // No XML adapter is given, so the box is not stored as its own element; its state
            // lives in HasFxFeature. On screen it sits below the strike price field of the base
            // volatility definition.
            NonDeliverable = new Property_CheckBox(this,
                                                    "NonDeliverable",
                                                    "Non Deliverable",
                                                     null,
                                                    new PropertyControlLayout_RelativeToUp(__EQ_AEJ_VO.__EQ_VO.swVolatilityStrikePrice));
        }
    }
    public class __EQ_AEJ_VO_HongKongLike_ : TypedExtensionInstance
    {
        public __EQ_AEJ_VO_ __EQ_AEJ_VO_;
        public __EQ_AEJ_VO_HongKongLike TypedExtension;

        public __EQ_AEJ_VO_HongKongLike__NonDeliverable NonDeliverable;

        public __EQ_AEJ_VO_HongKongLike_(__EQ_AEJ_VO_ __eq_aej_vo_)
            : base(__eq_aej_vo_, __eq_aej_vo_.RuleSet.__EQ_AEJ_VO_HongKongLike)
        {
            __EQ_AEJ_VO_ = __eq_aej_vo_;
            __EQ_AEJ_VO_._HongKongLike_ = this;
            TypedExtension = RuleSet.__EQ_AEJ_VO_HongKongLike;

            NonDeliverable = new __EQ_AEJ_VO_HongKongLike__NonDeliverable(this);
        }
        /// <summary>
        /// The child is deleted first, and the parent's back-pointer is cleared before the parent
        /// reference itself is dropped, so the dereference on the next line still works.
        /// </summary>
        public override void Delete()
        {
            NonDeliverable.Delete();
            NonDeliverable = null;
            TypedExtension = null;
            __EQ_AEJ_VO_._HongKongLike_ = null;
            __EQ_AEJ_VO_ = null;

            base.Delete();
        }
    }
    public class __EQ_AEJ_VO_HongKongLike__NonDeliverable : TypedPropertyInstance_Boolean
    {
        public __EQ_AEJ_VO_HongKongLike_ __EQ_AEJ_VO_HongKongLike_;

        public __EQ_AEJ_VO_HongKongLike__NonDeliverable(__EQ_AEJ_VO_HongKongLike_ __eq_aej_vo_hongKongLike_)
            : base(__eq_aej_vo_hongKongLike_, __eq_aej_vo_hongKongLike_.TypedExtension.NonDeliverable)
        {
            __EQ_AEJ_VO_HongKongLike_ = __eq_aej_vo_hongKongLike_;
        }
        public override void Delete()
        {
            __EQ_AEJ_VO_HongKongLike_ = null;

            base.Delete();
        }
        public override void InitializeValue()
        {
            // A newly created trade starts with the box unchecked.
            ValueBoolean = false;
        }
        public override void InitializeValueWhileLoading()
        {
            // When a trade is loaded, the box takes its state from HasFxFeature, so it reflects
            // whether an FX feature is present.
            ValueBoolean = __EQ_AEJ_VO_HongKongLike_.__EQ_AEJ_VO_.HasFxFeature.ValueBoolean;
        }
        public override void ValueChanged_OccuringInTheGui()
        {
            // Ticking or clearing the box in the GUI sets HasFxFeature on the parent to the same
            // value.
            __EQ_AEJ_VO_HongKongLike_.__EQ_AEJ_VO_.HasFxFeature.ValueBoolean = ValueBoolean;
        }
    }
}
