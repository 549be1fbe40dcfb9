
/*
 * Per-trade instance of the declared cash equivalent dividend percentage extension, created under
 * a __EQ_SW_IN_EU_ReturnTotal_ instance. The constructor links parent and child both ways, fetches
 * the rule-set definition into TypedExtension and then creates the single property instance.
 * Delete clears the same links in reverse order before calling base.Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage TypedExtension;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_(__EQ_SW_IN_EU_ReturnTotal_ theParentTypedExtension) : base( theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage)
        {
            this.__EQ_SW_IN_EU_ReturnTotal_ = theParentTypedExtension;
            // Back-link that the parent uses to reach this instance; Delete resets it to null.
            this.__EQ_SW_IN_EU_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_ = this;
            TypedExtension = this.RuleSet.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage;
            // Has to follow the TypedExtension assignment, since the property's constructor takes
            // its definition from TypedExtension.
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(this);
        }
        public override void Delete()
        {
            // The child property is deleted first, while it can still reach this instance.
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage.Delete();
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = null;
            TypedExtension = null;
            this.__EQ_SW_IN_EU_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_ = null;
            this.__EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
    }
}
