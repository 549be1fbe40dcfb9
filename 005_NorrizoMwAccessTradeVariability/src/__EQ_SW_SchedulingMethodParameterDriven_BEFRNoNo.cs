/*
 * Declares the "NoNo" sub-variant of the BEFR scheduling extension and registers it as the BEFR
 * extension's _NoNo child. Its one property is a constant Interest Leg Driven combo box offering
 * "No" and "Yes", with "No" as the default. It is laid out relative to the FixedRate property and
 * saved as an swbInterestLegDriven node after the BulletEquity sibling under swbEquitySwapDetails.
 */
using System;
using Norrizo.MwAccess.DataSetFactory;



namespace Norrizo.MwAccess.TradeVariability {



    // SECTION 2 : Extension declaration and instantiation.

    // Custom Code Scheduling Method Parameter Driven.


    public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo : MonoInheritingModeSupplementExtensionOptional {

        // Parent Type.
        new public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;

        // Property.
        public Property_ComboBox_WithoutDisplayedItems_Constant swbEquitySwapDetails_InterestLegDriven;

        // Child Type
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven _InterestLegDriven;



        // Constructor.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo(RuleSet ruleSet) 
            : base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "NoNo") {

            // The parent comes from the rule set, so the BEFR extension must already be created
            // there before this one.
            __EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR._NoNo = this;

            // swbEquitySwapDetails_InterestLegDriven
            swbEquitySwapDetails_InterestLegDriven = new Property_ComboBox_WithoutDisplayedItems_Constant((Extension)this, "swbEquitySwapDetails_InterestLegDriven",
                "Interest Leg Driven",
                new PropertyXmlAdapter(
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails, "swbInterestLegDriven", RuleSet.__EQ_SW.BulletEquity_in_Swbml, new XmlValueExtractor_NodeValue())
                )
                , new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.FixedRate), new string[]{"No", "Yes"}, "No", IsValuePropagatedToTradeSetLegs.False
            );
        }
    }
}
