/*
 * Defines, at rule-set level, the "Yes" variant of an equity swap's fixed-rate choice; it
 * registers itself as the FixedRate extension's _Yes child and declares one decimal fixed-rate
 * property.
 */
using Norrizo.MwAccess.DataSetFactory;
using System;



namespace Norrizo.MwAccess.TradeVariability {
    // SECTION 1 : Extension declaration and instantiation.


    public class __EQ_SW_FixedRateYes : MonoInheritingModeSupplementExtensionOptional {

        // Parent Type.
        new public __EQ_SW_FixedRate __EQ_SW_FixedRate;

        // Property.
        public Property_TextEdit_Decimal interestLeg_interestCalculation_FixedRate;

        // Constructor.
        public __EQ_SW_FixedRateYes(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_FixedRateYes", ruleSet.__EQ_SW_FixedRate, "Yes") {

            // The parent is taken from the rule set, so __EQ_SW_FixedRate must already exist there
            // when this constructor runs.
            __EQ_SW_FixedRate = ruleSet.__EQ_SW_FixedRate;
            __EQ_SW_FixedRate._Yes = this;

            // The value is stored as a fixedRate node inserted as the first child of the interest
            // calculation node in the Swbml document, and it is not propagated to trade-set legs.
            interestLeg_interestCalculation_FixedRate = new Property_TextEdit_Decimal(this, "interestLeg_interestCalculation_FixedRate",
                "Fixed Rate (%)",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW.interestLeg_interestCalculation, "fixedRate", new XmlValueExtractor_NodeValue())
                )
                , new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False
            );

            //Special Characters management.
            interestLeg_interestCalculation_FixedRate.DevExpressEditMask = @"###,##0.00#";
        }
    }
}
