
/*
 * Per-trade instance of the declared cash dividend percentage extension, created under a
 * __EQ_SW_IN_EU_ReturnTotal_ instance. The constructor ties parent and child together, looks up
 * the matching rule-set definition and creates the single property instance that holds the value.
 * Delete undoes these steps in reverse order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage TypedExtension;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage returnLeg_return_dividendConditions_declaredCashDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_(__EQ_SW_IN_EU_ReturnTotal_ theParentTypedExtension) : base( theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage)
        {
            this.__EQ_SW_IN_EU_ReturnTotal_ = theParentTypedExtension;
            // Back-link that lets the parent reach this instance; Delete sets it back to null.
            this.__EQ_SW_IN_EU_ReturnTotal_._DeclaredCashDividendPercentage_ = this;
            TypedExtension = this.RuleSet.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage;
            // Must run after TypedExtension is set, because the property's constructor reads its
            // definition through TypedExtension.
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = new __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage(this);
        }
        public override void Delete()
        {
            // The child property is deleted while its links to this instance still exist, before
            // those links are cleared and base.Delete runs.
            returnLeg_return_dividendConditions_declaredCashDividendPercentage.Delete();
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = null;
            TypedExtension = null;
            this.__EQ_SW_IN_EU_ReturnTotal_._DeclaredCashDividendPercentage_ = null;
            this.__EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
    }
}
