/*
 * Defines the BEFR "NoYes" extension. It declares swbEquitySwapDetails_interestLegDriven, a
 * property with no control or value that writes an SWBML swbInterestLegDriven element with "false"
 * into the master agreement's swbEquitySwapDetails, after the BulletEquity_in_Swbml sibling. It
 * also subscribes under the key "NoYes" to the shared RCReturnXml and RCInterestXml infos.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;

		public Property_WithoutControl_WithoutValue swbEquitySwapDetails_interestLegDriven;

		public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml;
		public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "NoYes")
		{
			// The base call has already read the rule set's BEFR extension, so it must be built
			// first. The _NoYes field lets that extension reach this branch.
			__EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
			__EQ_SW_SchedulingMethodParameterDriven_BEFR._NoYes = this;

			swbEquitySwapDetails_interestLegDriven = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_interestLegDriven", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails, "swbInterestLegDriven", "false", new XmlAttributeDefinition_None(), RuleSet.__EQ_SW.BulletEquity_in_Swbml)
			}));
			// Each complement points at the calculationPeriodFrequency property of its own leg:
			// the return leg's from BulletEquityNo here, and the interest leg's from
			// SchedulingMethodParameterDriven below.
			__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml, "NoYes", new SharedInfoExtensionSubscribingComplement(null, null, null, RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency, null, null));

			__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml, "NoYes", new SharedInfoExtensionSubscribingComplement(null, null, null, RuleSet.__EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency, null, null));
		}
	}
}
