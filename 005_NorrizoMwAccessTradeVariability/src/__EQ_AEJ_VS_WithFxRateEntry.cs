/*
 * Defines the optional FX-rate entry supplement for the AEJ variance swap rule set. It has two
 * decimal text fields, a settlement currency vega notional and an FX rate, and each is mapped to
 * its own SWBML node under swbVarianceSwapDetails. The constructor registers this definition on
 * the parent rule, so the parent can reach it through _WithFxRateEntry.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_AEJ_VS_WithFxRateEntry : BaseSupplementExtensionOptional
    {
        public __EQ_AEJ_VS __EQ_AEJ_VS;

        public Property_TextEdit_Decimal SettlementCurrencyVegaNotionalAmount; // ASS_String
        public Property_TextEdit_Decimal VegaFxSpotRate; // ASS_String

        public __EQ_AEJ_VS_WithFxRateEntry(RuleSet ruleSet) : base(ruleSet, 
            "EQ_AEJ_VS_WithFxRateEntry", ruleSet.__EQ_AEJ_VS, "WithFxRateEntry", ruleSet.__EQ_AEJ_VS.WithFxRateEntry)
        {
            __EQ_AEJ_VS = ruleSet.__EQ_AEJ_VS;
            __EQ_AEJ_VS._WithFxRateEntry = this;

            // Arrangement
            SettlementCurrencyVegaNotionalAmount = new Property_TextEdit_Decimal(this, "SettlementCurrencyVegaNotionalAmount", "Vega Notional (USD)", new PropertyXmlAdapter(
                // EQUITY VARIANCE SWAP
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                    ruleSet._MasterAgreementSelectingEQ_VS.swbVarianceSwapDetails, "swbSettlementCurrencyVegaNotionalAmount",
                        __EQ_AEJ_VS.__EQ_VS.NonStandardN, new XmlValueExtractor_NodeValue())
            ), new PropertyControlLayout_RelativeToUp(__EQ_AEJ_VS.WithFxRateEntry),
                IsValuePropagatedToTradeSetLegs.False
            );
            // Created second because it uses the notional property in two ways. As its XML
            // sibling, it makes swbVegaFxSpotRate be written right after
            // swbSettlementCurrencyVegaNotionalAmount. As its layout anchor, it places the FX rate
            // control relative to the notional control. Unlike the notional, its value is
            // propagated to trade set legs.
            VegaFxSpotRate = new Property_TextEdit_Decimal(this, "VegaFxSpotRate", "FX Rate", new PropertyXmlAdapter(
            // EQUITY VARIANCE SWAP
            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                ruleSet._MasterAgreementSelectingEQ_VS.swbVarianceSwapDetails, "swbVegaFxSpotRate",
                    SettlementCurrencyVegaNotionalAmount, new XmlValueExtractor_NodeValue())
            ), new PropertyControlLayout_RelativeToUp(SettlementCurrencyVegaNotionalAmount),
                IsValuePropagatedToTradeSetLegs.True
            );
        }
    }
}
