
/*
 * Defines one rule-set-level optional supplement extension that adds a decimal text field,
 * labelled "Declared Cash Equ. Div. %", to __EQ_SW_IN_EU_ReturnTotal. The constructor wires itself
 * into that parent and describes the field's place in a Swbml document.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage : BaseSupplementExtensionOptional
    {
        public __EQ_SW_IN_EU_ReturnTotal __EQ_SW_IN_EU_ReturnTotal;
        public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage(RuleSet ruleSet) : base(ruleSet, "EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage", ruleSet.__EQ_SW_IN_EU_ReturnTotal, "DeclaredCashEquivalentDividendPercentage", ruleSet.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage)
        {
            this.__EQ_SW_IN_EU_ReturnTotal = ruleSet.__EQ_SW_IN_EU_ReturnTotal;
            // Back-link so the parent can reach this extension through
            // _DeclaredCashEquivalentDividendPercentage.
            this.__EQ_SW_IN_EU_ReturnTotal._DeclaredCashEquivalentDividendPercentage = this;
            // The value becomes a declaredCashEquivalentDividendPercentage node, inserted as the
            // first child of the dividendConditions node of __EQ_SW_ReturnTotal. The control is
            // positioned relative to the parent's HasDeclaredCashEquivalentDividendPercentage.
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new Property_TextEdit_Decimal(this, "returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage", "Declared Cash Equ. Div. %", new PropertyXmlAdapter(new XmlAdaptingInfo[]{ new XmlAdaptingInfo_InsertAsFirst( TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashEquivalentDividendPercentage", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage));
        }
    }
}
