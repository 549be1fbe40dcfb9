/*
 * Defines the "Yes" option of the parameter-driven FixedRate choice. The definition registers
 * itself in the FixedRate definition's _Yes field. It declares four properties with neither
 * control nor held value, which write fixed frequency elements into the Swbml document: a
 * periodMultiplier of "1" inserted first and a period of "T" placed after it. This pair is written
 * once for the interest-leg reset frequency and once for the payment calculation period frequency.
 * The instance class links itself into the FixedRate instance's _Yes_ field. Its static Build
 * creates that FixedRate instance and then the Yes instance, and Delete breaks the links
 * child-first.
 */
using Norrizo.MwAccess.TradeVariability;

// <EQ_SW_SchedulingMethodParameterDriven_FixedRate>
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes : MonoInheritingModeSupplementExtensionOptional
    {

        public __EQ_SW_SchedulingMethodParameterDriven_FixedRate __EQ_SW_SchedulingMethodParameterDriven_FixedRate;
        
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_periodMultiplier;
public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_period;
public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_periodMultiplier;
public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_period;
public __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes(RuleSet ruleSet) : base (ruleSet, "EQ_SW_SchedulingMethodParameterDriven_FixedRateYes", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRate, "Yes")
        {
            
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRate;
            this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate._Yes = this;
            // The parent nodes for all four adapters are taken from this parameter-driven
            // definition, so it must already hold both frequency node members before this
            // constructor runs.
            __EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven = this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate.__EQ_SW_SchedulingMethodParameterDriven;
              
              
              // Inserted as the first child of resetFrequency, so it leads that element whatever
              // other children it has.
              interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_periodMultiplier = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_periodMultiplier", new PropertyXmlAdapter( 
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency, "periodMultiplier", "1", new XmlAttributeDefinition_None(), null)));
              // Placed after the periodMultiplier property given as its sibling, which is why that
              // property is created first; in the other order the sibling argument would still be
              // null. Result: resetFrequency begins with periodMultiplier "1" followed by period
              // "T".
              interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_period = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_period", new PropertyXmlAdapter( 
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency, "period", "T", new XmlAttributeDefinition_None(), interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_periodMultiplier, null)));
              // The same pair for the payment calculation period frequency node, again with the
              // multiplier first.
              interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_periodMultiplier = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_periodMultiplier", new PropertyXmlAdapter( 
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency, "periodMultiplier", "1", new XmlAttributeDefinition_None(), null)));
              // Anchored after the payment periodMultiplier just created, not after the reset one.
              interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_period = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_period", new PropertyXmlAdapter( 
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency, "period", "T", new XmlAttributeDefinition_None(), interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_periodMultiplier, null)));
            }
        }


        public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes_ : TypedExtensionInstance
        {
            #region subextension handling

        
            public __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ __EQ_SW_SchedulingMethodParameterDriven_FixedRate_;
            #endregion
            
            public __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes TypedExtension;
        
            public __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes_(__EQ_SW_SchedulingMethodParameterDriven_FixedRate_ __eq_sw_schedulingMethodParameterDriven_FixedRate_) : base(__eq_sw_schedulingMethodParameterDriven_FixedRate_, __eq_sw_schedulingMethodParameterDriven_FixedRate_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRateYes)
            {
                this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_ = __eq_sw_schedulingMethodParameterDriven_FixedRate_;
                // Back-reference reached through the FixedRate instance; Delete clears it again.
                this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_._Yes_ = this;   
                #region subextension initialization
                
                    
                #endregion
                TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRateYes;
            }
        
            public static void Build(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_)
            {
            
                // FixedRate_ must be created first: its constructor stores itself in the parent's
                // _FixedRate_, which the next line reads to attach the Yes instance. After Build,
                // parent._FixedRate_._Yes_ is the new Yes instance.
                __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ __eq_sw_schedulingMethodParameterDriven_FixedRate_ = new __EQ_SW_SchedulingMethodParameterDriven_FixedRate_(__eq_sw_schedulingMethodParameterDriven_);
                
                __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes_ __eq_sw_schedulingMethodParameterDriven_FixedRateYes_ = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes_(__eq_sw_schedulingMethodParameterDriven_._FixedRate_);
                
            }

            public override void Delete()
            {
                this.TypedExtension = null;
                
                // Must run before the next step nulls the reference it goes through.
                this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_._Yes_ = null;
                
                
                this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_ = null;
              
                base.Delete();
            }

        }
}
// </EQ_SW_SchedulingMethodParameterDriven_FixedRate>
