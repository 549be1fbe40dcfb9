/*
 * Optional supplement that adds a paymentDateOffset block inside the DivRatioInUL extension's
 * dividendPaymentDate, gated by that extension's HasPaymentDateOffset property. Its constructor
 * links itself into the parent supplement. It then builds the offset container and its three
 * children in SWBML order: periodMultiplier first, then period after it, then dayType after
 * period. Only periodMultiplier has a control; period and dayType carry fixed values.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Supplement
    /********************************************************************************/
    //                     SUPPLEMENT
    /********************************************************************************/

    public class __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset : BaseSupplementExtensionOptional
    {
        public __EQ_SW_ReturnTotal_DivRatioInUL __EQ_SW_ReturnTotal_DivRatioInUL;

        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset;

        public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;

        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;

        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;


        /// <summary>
        /// Precondition: ruleSet.__EQ_SW_ReturnTotal_DivRatioInUL must already be built. Both the
        /// base call and the body dereference it.
        /// </summary>
        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset", ruleSet.__EQ_SW_ReturnTotal_DivRatioInUL, "PaymentDateOffset", ruleSet.__EQ_SW_ReturnTotal_DivRatioInUL.HasPaymentDateOffset)

        {
            __EQ_SW_ReturnTotal_DivRatioInUL = ruleSet.__EQ_SW_ReturnTotal_DivRatioInUL;
            // Back-link so the parent supplement can reach this optional supplement through its
            // _PaymentDateOffset field.
            __EQ_SW_ReturnTotal_DivRatioInUL._PaymentDateOffset = this;

            // Placed after the dividendDateReference node inside dividendPaymentDate. This is the
            // same position the parent's HasPaymentDateOffset adapter checks for presence.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW_ReturnTotal_DivRatioInUL.returnLeg_return_dividendConditions_dividendPaymentDate, "paymentDateOffset", new XmlAttributeDefinition_None(), __EQ_SW_ReturnTotal_DivRatioInUL.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, null)));

            // First child of paymentDateOffset, read as node text and laid out relative to the
            // dividendDateReference combo box.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier", "Cur. Bus. Days aft. Pay. by I.", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(__EQ_SW_ReturnTotal_DivRatioInUL.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference), IsValuePropagatedToTradeSetLegs.False);
            // Constant D placed directly after periodMultiplier. It must be built after that field
            // so its anchor is not null.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "period", "D", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier, null)));
            // Constant CurrencyBusiness placed after period, giving the child order
            // periodMultiplier, period, dayType. For example, a multiplier of 2 gives 2, D,
            // CurrencyBusiness.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period, null)));
        }
    }
    #endregion
}
