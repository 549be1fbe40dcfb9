
/*
 * Per-trade instance of the payment date offset extension, created under a
 * __EQ_SW_IN_EU_ReturnTotal_ instance. The constructor links parent and child both ways, looks up
 * the rule-set definition and creates the periodMultiplier property instance, the only one given
 * an instance here. Delete reverses these steps before calling base.Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset TypedExtension;
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_(__EQ_SW_IN_EU_ReturnTotal_ theParentTypedExtension) : base( theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset)
        {
            this.__EQ_SW_IN_EU_ReturnTotal_ = theParentTypedExtension;
            // Back-link that the parent uses to reach this instance; Delete sets it back to null.
            this.__EQ_SW_IN_EU_ReturnTotal_._PaymentDateOffset_ = this;
            TypedExtension = this.RuleSet.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset;
            // Must follow the TypedExtension assignment, and the back-link above must already be
            // set: the property's constructor reads its definition through TypedExtension and
            // walks up the parent chain.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
        }
        public override void Delete()
        {
            // Deleting the property first removes its event handler while its links are still
            // intact.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null;
            TypedExtension = null;
            this.__EQ_SW_IN_EU_ReturnTotal_._PaymentDateOffset_ = null;
            this.__EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
    }
}
