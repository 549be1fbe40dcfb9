/*
 * Rule-set-level definition of the DivRatioInUL extension beneath ruleSet.__EQ_SW, declaring
 * properties that map it onto SWBML XML. Under the return leg's dividendConditions it inserts a
 * dividendPaymentDate element. That element carries a dividendDateReference combo box and a
 * boolean HasPaymentDateOffset tied to a paymentDateOffset sibling. Under the single underlyer it
 * appends a dividendPayout element carrying an editable payout ratio. The optional
 * PaymentDateOffset supplement attaches itself through _PaymentDateOffset and is gated by
 * HasPaymentDateOffset.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Supplement
    /********************************************************************************/
    //                     SUPPLEMENT
    /********************************************************************************/

    public class __EQ_SW_ReturnTotal_DivRatioInUL : ChildBaseSharedInfoExtension
    {
        /// <summary>
        /// Control-less container node. Later properties use it as their XML parent, so it must be
        /// created before them.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate;

        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;

        public Property_WithoutControl_Boolean HasPaymentDateOffset;

        public Property_WithoutControl_WithoutValue returnLeg_underlyer_singleUnderlyer_dividendPayout;

        public Property_TextEdit_Decimal returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio;

        /// <summary>
        /// Set by the PaymentDateOffset supplement's constructor, not by this class.
        /// </summary>
        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset _PaymentDateOffset;



        /// <summary>
        /// Property construction order matters, because each adapter receives an already-built
        /// field as its parent or anchor. Reordering would hand them null references, since fields
        /// start as null.
        /// </summary>
        public __EQ_SW_ReturnTotal_DivRatioInUL(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_ReturnTotal_DivRatioInUL", ruleSet.__EQ_SW, "ReturnTotal_DivRatioInUL")
        {
            // INSERT POINTS
            returnLeg_return_dividendConditions_dividendPaymentDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate")));


            // The two string arrays pair by index, so stored code CashSettlementPaymentDate
            // displays as Cash Settlement Payment Date, and likewise for the other two entries.
            // CashSettlementPaymentDate is the default selection and is also passed to the XML
            // adapter. Values stay on this leg rather than propagating to trade set legs.
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant(this, "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference", "Dividend Payment Date(s)", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate, "dividendDateReference",
                                                                                                                                                                                                                                                                                               "CashSettlementPaymentDate", new XmlAttributeDefinition_None(), new XmlValueExtractor_NodeValue())),
                                                                                                                        new PropertyControlLayout_TopLeft(this.RuleSet.__EQ_SW._tab__Dividends),
                                                                                                                        new string[] { "CashSettlementPaymentDate", "SharePayment", "FloatingAmountPaymentDate" },
                                                                                                                        new string[] { "Cash Settlement Payment Date", "Share Payment", "Floating Amount Payment Date" }, "CashSettlementPaymentDate", IsValuePropagatedToTradeSetLegs.False);


            // Has no control and a null layout. Its adapter targets paymentDateOffset placed after
            // the dividendDateReference node. It reads that node with a ThereNotThere extractor,
            // so the value follows the node's presence rather than any text inside it.
            HasPaymentDateOffset = new Property_WithoutControl_Boolean(this, "HasPaymentDateOffset",
                                                                          new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate, "paymentDateOffset", returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, new XmlValueExtractor_ThereNotThere())), null, IsValuePropagatedToTradeSetLegs.False);

			//APPEND POINTS
			returnLeg_underlyer_singleUnderlyer_dividendPayout = new Property_WithoutControl_WithoutValue(this, "returnLeg_underlyer_singleUnderlyer_dividendPayout", new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW.returnLeg_underlyer_singleUnderlyer, "dividendPayout")));

			// Inserted as the first child of dividendPayout, which is itself appended as the last
			// child of the single underlyer node. The decimal is read from the node's text and
			// laid out relative to the controls above it.
			returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio = new Property_TextEdit_Decimal(this, "returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio", "Dividend Payout Ratio (%)", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_underlyer_singleUnderlyer_dividendPayout, "dividendPayoutRatio", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
        }
    }

    #endregion
}
