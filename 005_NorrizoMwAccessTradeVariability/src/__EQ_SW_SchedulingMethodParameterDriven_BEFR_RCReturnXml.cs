/*
 * Adds, for the BEFR parameter-driven scheduling case, a shared-info child extension named
 * RCReturnXml whose only job is XML output. Its single property has neither a control nor a user
 * value and appends a rollConvention node holding NONE as the last child. The instance class just
 * links a per-trade object to the parent instance and to this definition, and clears those links
 * on Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml: ChildBaseSharedInfoExtension
	{
		public	__EQ_SW_SchedulingMethodParameterDriven_BEFR		__EQ_SW_SchedulingMethodParameterDriven_BEFR;
		/// <summary>
		/// Exists only to emit the fixed rollConvention node; there is nothing to show or edit.
		/// </summary>
		public	Property_WithoutControl_WithoutValue		returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention;
		
		

		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml(RuleSet ruleSet) : base 
		(
			
			ruleSet,
			
			"EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml",
			
			ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR,
			
			"RCReturnXml"
		)
		{
			
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
			_ = this.__EQ_SW_SchedulingMethodParameterDriven_BEFR.__EQ_SW_SchedulingMethodParameterDriven._BulletEquityNo;

			// The cast null selects the adapter overload that takes an identifying property and
			// passes none; NONE is written as the node text, with no attributes.
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention = new Property_WithoutControl_WithoutValue
			(
				this,
				"returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention",
				new PropertyXmlAdapter(
				new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, (IPropertyIdentifying)null, "rollConvention", "NONE", new XmlAttributeDefinition_None(), new XmlValueExtractor_NodeValue())
				)
			);
		}
	}
	
	

	public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_: TypedExtensionInstance
	{
		public	__EQ_SW_SchedulingMethodParameterDriven_BEFR_						__EQ_SW_SchedulingMethodParameterDriven_BEFR_;
		public	__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml			TypedExtension;
		

		
		
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_): base (
			
			__eq_sw_schedulingMethodParameterDriven_BEFR_,
			
			__eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml
		)
		{
			// Unlike the other instance classes in this document, it does not register itself on
			// the parent instance, so Delete has no parent field to clear.
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml;

			
		}


		public override void Delete()
		{
			TypedExtension = null;
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;
			base.Delete();
		}
	}
}
