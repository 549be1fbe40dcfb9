/*
 * Rule-set-level definition of the PanAsia_2009 extension beneath ruleSet.__EQ_SW_SH, declaring
 * two check boxes whose values follow the presence of SWBML nodes. The first tracks
 * dividendPaymentDate as the first child of the return leg's dividendConditions. The second tracks
 * dividendPayout as the last child of the single underlyer. These are the same element names and
 * parents used by the DivRatioInUL supplement.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Supplement
    /********************************************************************************/
    //                     SUPPLEMENT
    /********************************************************************************/

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009 : ChildBaseSharedInfoExtension
    {
        /// <summary>
        /// Value comes from a ThereNotThere extractor on dividendPaymentDate. Shown top-left on the
        /// Dividends tab.
        /// </summary>
        public Property_CheckBox IsNOTAsSpecifiedInMasterConfirmation;

        /// <summary>
        /// Value comes from a ThereNotThere extractor on dividendPayout. Laid out relative to the
        /// controls above it.
        /// </summary>
        public Property_CheckBox HasDividendPayoutRatio;

        /// <summary>
        /// Neither sub-supplement field is assigned in this constructor.
        /// </summary>
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation _NOTAsSpecifiedInMasterConfirmation;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio _DividendPayoutRatio;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_SH_ReturnTotal_PanAsia_2009", ruleSet.__EQ_SW_SH, "ReturnTotal_PanAsia_2009")
        {
            // INSERT POINTS
            IsNOTAsSpecifiedInMasterConfirmation = new Property_CheckBox(this, "IsNOTAsSpecifiedInMasterConfirmation", "Is NOT as specified in MCA", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate", new XmlValueExtractor_ThereNotThere())), new PropertyControlLayout_TopLeft(this.RuleSet.__EQ_SW._tab__Dividends), IsValuePropagatedToTradeSetLegs.False);

            //APPEND POINTS
            HasDividendPayoutRatio = new Property_CheckBox(this, "HasDividendPayoutRatio", "Has Div. Payout Ratio", new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW.returnLeg_underlyer_singleUnderlyer, "dividendPayout", new XmlValueExtractor_ThereNotThere())), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
        }
    }

    #endregion
}
