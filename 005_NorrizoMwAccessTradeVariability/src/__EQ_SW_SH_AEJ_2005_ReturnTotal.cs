/*
 * Defines the optional ReturnTotal supplement for the __EQ_SW_SH_AEJ_2005 entry and registers it
 * on its parent definition. It declares four properties mapped into the Swbml document. A dividend
 * reinvestment check box and a check box bound to dividendPaymentDate sit inside the shared
 * dividendConditions node. A dividendPayout element under the single underlyer holds an editable
 * payout ratio. Any property that another one uses as its sibling, parent or layout anchor is
 * built first.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_AEJ_2005_ReturnTotal : BaseSupplementExtensionOptional
    {
        public __EQ_SW_SH_AEJ_2005 __EQ_SW_SH_AEJ_2005;

        public Property_CheckBox returnLeg_return_dividendConditions_DividendReinvestment;
        public Property_CheckBox IsNOTAsSpecifiedInMasterConfirmation;
        public Property_WithoutControl_WithoutValue returnLeg_underlyer_singleUnderlyer_dividendPayout;
        public Property_TextEdit_Decimal returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation _NOTAsSpecifiedInMasterConfirmation;

          public __EQ_SW_SH_AEJ_2005_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_AEJ_2005_ReturnTotal", ruleSet.__EQ_SW_SH_AEJ_2005, "ReturnTotal", ruleSet.__EQ_SW_SH_AEJ_2005.IsReturnTotal)
        {
            __EQ_SW_SH_AEJ_2005=ruleSet.__EQ_SW_SH_AEJ_2005;
            __EQ_SW_SH_AEJ_2005._ReturnTotal=this;

            // Inserted as the first child of dividendConditions and shown at the top left of the
            // root's Dividends tab.
            returnLeg_return_dividendConditions_DividendReinvestment=new Property_CheckBox(this, "returnLeg_return_dividendConditions_DividendReinvestment", "Dividend Reinvestment",
                new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendReinvestment", new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_TopLeft(RuleSet.__EQ_SW._tab__Dividends));

            // Uses the there/not-there extractor on a dividendPaymentDate element placed after
            // dividendReinvestment, and is drawn relative to the reinvestment check box, so that
            // property has to exist first.
            IsNOTAsSpecifiedInMasterConfirmation=new Property_CheckBox(this, "IsNOTAsSpecifiedInMasterConfirmation", "Is NOT as specified in MCA",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate", returnLeg_return_dividendConditions_DividendReinvestment, new XmlValueExtractor_ThereNotThere())),
                new PropertyControlLayout_RelativeToUp(returnLeg_return_dividendConditions_DividendReinvestment));

            // This property has no control and no value of its own. It is appended as the last
            // child of the single underlyer node and serves as the parent of the ratio element.
            returnLeg_underlyer_singleUnderlyer_dividendPayout=new Property_WithoutControl_WithoutValue(this, "returnLeg_underlyer_singleUnderlyer_dividendPayout",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW.returnLeg_underlyer_singleUnderlyer, "dividendPayout")));

            // The ratio is the text of dividendPayoutRatio, inserted as the first child of
            // dividendPayout.
            returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio=new Property_TextEdit_Decimal(this, "returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio", "Dividend Payout Ratio (%)",
                new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_underlyer_singleUnderlyer_dividendPayout, "dividendPayoutRatio", new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToSeveralUps());

        }


    }




}
