
/*
 * Defines one rule-set-level optional supplement extension on __EQ_SW_SH_EU_2009_ReturnTotal that
 * produces a paymentDateOffset element in a Swbml document. Four properties are built in a fixed
 * order, and each later one is anchored to one built before it. They are the paymentDateOffset
 * container, an editable integer periodMultiplier, and period and dayType nodes that hold fixed
 * values and have no control. The element ends up holding periodMultiplier, then period "D", then
 * dayType "CurrencyBusiness".
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset : BaseSupplementExtensionOptional
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal __EQ_SW_SH_EU_2009_ReturnTotal;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset;
        public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;
        public __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset", ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal, "PaymentDateOffset", ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal.HasPaymentDateOffset)
        {
            this.__EQ_SW_SH_EU_2009_ReturnTotal = ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal;
            // Back-link so the parent can reach this extension through _PaymentDateOffset.
            this.__EQ_SW_SH_EU_2009_ReturnTotal._PaymentDateOffset = this;
            // Container node with no control and no value. It is placed inside the parent's
            // dividendPaymentDate node, directly after the dividendDateReference sibling, and it
            // serves as the XML parent of the three properties below.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset", new PropertyXmlAdapter(new XmlAdaptingInfo[]{ new XmlAdaptingInfo_AfterSibling( TypeOfXmlDocument.Swbml, this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate, "paymentDateOffset", new XmlAttributeDefinition_None(), this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)}) );
            // The only property with a control. Its number becomes the first child of
            // paymentDateOffset, and the control is positioned relative to the parent's
            // dividendDateReference.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier", "Cur. Bus. Days aft. Pay. by I.", new PropertyXmlAdapter(new XmlAdaptingInfo[]{ new XmlAdaptingInfo_InsertAsFirst( TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference));
            // Fixed text "D" written after periodMultiplier. It must be created after
            // periodMultiplier, or the sibling anchor passed here would be null.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period", new PropertyXmlAdapter(new XmlAdaptingInfo[]{ new XmlAdaptingInfo_AfterSibling( TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "period", "D", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)}));
            // Fixed text "CurrencyBusiness" written after period, which therefore has to exist
            // first.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType", new PropertyXmlAdapter(new XmlAdaptingInfo[]{ new XmlAdaptingInfo_AfterSibling( TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period)}));
        }
    }
}
