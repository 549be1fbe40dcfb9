/*
 * Defines the "Yes" choice under InterestLegDriven. Its constructor registers it as the parent's
 * _Yes and declares a roll-convention property that has no control or value of its own but writes
 * an SWBML rollConvention element. It also subscribes to the shared RCInterestGui info, which ties
 * this choice to the interest leg's GUI layout.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven;

		public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention;

		public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui;

		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven, "Yes")
		{
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven;
			__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven._Yes = this;

			// Walks up the rule-set hierarchy, so the InterestLegDriven, BEFRNoNo, BEFR and
			// SchedulingMethodParameterDriven extensions, and the latter's _BulletEquityNo, must
			// all exist before this constructor runs.
			__EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven = __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo.__EQ_SW_SchedulingMethodParameterDriven_BEFR.__EQ_SW_SchedulingMethodParameterDriven;
			__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo _BulletEquityNo = __EQ_SW_SchedulingMethodParameterDriven._BulletEquityNo;

			// The element is placed after the BulletEquityNo return-leg
			// calculationPeriodFrequency_Period sibling inside its calculationPeriodFrequency
			// node, with "NONE" passed as the value argument.
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, _BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency, "rollConvention", "NONE", new XmlAttributeDefinition_None(), _BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period)
			}));

			// The subscription key "NoNo_InterestLegDrivenYes" names this branch. The complement
			// lays the control out relative to the FixedRateNo interestLeg_Periodicity control and
			// ties it to the interest-leg calculationPeriodFrequency property.
			__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui, "NoNo_InterestLegDrivenYes",
				new SharedInfoExtensionSubscribingComplement(null, new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo.interestLeg_Periodicity),
					null, __EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency, null, null
				)
			);
		}
	}
}
