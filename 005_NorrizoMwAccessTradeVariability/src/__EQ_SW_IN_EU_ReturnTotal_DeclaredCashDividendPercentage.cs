
/*
 * Defines one rule-set-level optional supplement extension that adds a decimal text field,
 * labelled "Declared Cash Div. %", to __EQ_SW_IN_EU_ReturnTotal. The constructor links itself into
 * that parent and describes where the field's value goes in a Swbml document.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage : BaseSupplementExtensionOptional
    {
        public __EQ_SW_IN_EU_ReturnTotal __EQ_SW_IN_EU_ReturnTotal;
        public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage(RuleSet ruleSet) : base(ruleSet, "EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage", ruleSet.__EQ_SW_IN_EU_ReturnTotal, "DeclaredCashDividendPercentage", ruleSet.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashDividendPercentage)
        {
            this.__EQ_SW_IN_EU_ReturnTotal = ruleSet.__EQ_SW_IN_EU_ReturnTotal;
            // Back-link so the parent can reach this extension through
            // _DeclaredCashDividendPercentage.
            this.__EQ_SW_IN_EU_ReturnTotal._DeclaredCashDividendPercentage = this;
            // The value is written as a declaredCashDividendPercentage node, inserted as the first
            // child of the dividendConditions node defined on __EQ_SW_ReturnTotal. The control is
            // positioned relative to the parent's HasDeclaredCashDividendPercentage.
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = new Property_TextEdit_Decimal(this, "returnLeg_return_dividendConditions_declaredCashDividendPercentage", "Declared Cash Div. %", new PropertyXmlAdapter(new XmlAdaptingInfo[]{ new XmlAdaptingInfo_InsertAsFirst( TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashDividendPercentage", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashDividendPercentage));
        }
    }
}
