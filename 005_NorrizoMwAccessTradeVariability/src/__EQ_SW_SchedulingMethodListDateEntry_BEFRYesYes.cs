/*
 * Defines only the rule-set side of the YesYes choice under BEFR. It links into the BEFR
 * definition's _YesYes field and gives the swbInterestLegDriven XML adapter the literal "false".
 * It subscribes to RCInterestXml alone, with the schedule-frequencies data as publishingApp.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
 
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes : MonoInheritingModeSupplementExtensionOptional
    {
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		public Property_WithoutControl_WithoutValue swbEquitySwapDetails_interestLegDriven;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml;
 
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes( RuleSet ruleSet)
            : base( ruleSet, "EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes", ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR, "YesYes" )
        {
            // The BEFR definition must already be in the RuleSet, or the back-link below throws.
            __EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR._YesYes = this;
			// Same adapter arguments as the NoYes choice, including "false".
			swbEquitySwapDetails_interestLegDriven = 
				new Property_WithoutControl_WithoutValue(
								this, "swbEquitySwapDetails_interestLegDriven", 
								new PropertyXmlAdapter(
										new XmlAdaptingInfo_AfterSibling(
											TypeOfXmlDocument.Swbml,
											RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,
											"swbInterestLegDriven",
											@"false",
											new XmlAttributeDefinition_None(),
											RuleSet.__EQ_SW.BulletEquity_in_Swbml,
											null )
								) )
							;
			// One subscription only: unlike NoYes, this choice adds nothing to RCReturnGui.
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml,
								"YesYes",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, propertyControlLayout : null, label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
		}
    }
}
