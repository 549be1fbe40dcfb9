/*
 * Optional supplement adding a paymentDateOffset block under the PanAsia_2009
 * NOTAsSpecifiedInMasterConfirmation extension, gated by that extension's HasPaymentDateOffset
 * property. Its constructor links itself into the parent as _PaymentDateOffset. It then builds the
 * offset container, followed by periodMultiplier, period and dayType, each placed relative to the
 * one before. It mirrors the DivRatioInUL PaymentDateOffset supplement, except that the
 * container's XML parent is the PanAsia_2009 IsNOTAsSpecifiedInMasterConfirmation check box.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Supplement
    /********************************************************************************/
    //                     SUPPLEMENT
    /********************************************************************************/

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset : BaseSupplementExtensionOptional
    {
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation;

        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset;

        public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;

        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;

        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;

        /// <summary>
        /// Precondition: the NOTAsSpecifiedInMasterConfirmation supplement must be built first. The
        /// base call reads its HasPaymentDateOffset, and the body stores a link into it.
        /// </summary>
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset", ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation, "PaymentDateOffset", ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation.HasPaymentDateOffset)

        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation = ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation;
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation._PaymentDateOffset = this;

            // The parent passed is the check box that maps dividendPaymentDate, so
            // paymentDateOffset lands inside that element. Within it, the node goes after the
            // NOTAsSpecifiedInMasterConfirmation supplement's dividendDateReference node.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset", new XmlAttributeDefinition_None(), __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, null)));

            // Integer read as node text, placed as the first child of paymentDateOffset and laid
            // out relative to that dividendDateReference combo box.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier", "Cur. Bus. Days aft. Pay. by I.", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference), IsValuePropagatedToTradeSetLegs.False);
            // Constant D positioned after periodMultiplier. It is built after that field so its
            // anchor is not null.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "period", "D", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier, null)));
            // Constant CurrencyBusiness after period, giving the child order periodMultiplier,
            // period, dayType. For example, a multiplier of 2 yields 2, D, CurrencyBusiness.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period, null)));
        }
    }
    #endregion
}
