/*
 * Defines the XML-only counterpart of the interest-leg roll convention under the BEFR branch. The
 * property has neither a control nor a held value, and appends a rollConvention element with the
 * fixed text "NONE" as the last child in the Swbml document. The instance class only links itself
 * to its parent BEFR instance and exposes the parent's contributor. It creates no property
 * instances, so Delete has nothing of its own to tear down beyond clearing its two references.
 */
using Norrizo.MwAccess.TradeVariability;

// <EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml>
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml : ChildBaseSharedInfoExtension
    {

        public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;
        
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml(RuleSet ruleSet) : base (ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "RCInterestXml")
        {
            
            this.__EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
            
              // No parent node is passed and no attributes are defined. The written text "NONE" is
              // a constant, unlike the GUI variant, whose value is computed from the effective
              // date and period.
              interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention", new PropertyXmlAdapter( 
					new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, null, "rollConvention", "NONE", new XmlAttributeDefinition_None(), null)));
            }
        }


        public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ : TypedExtensionInstance
        {  
        
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_;
            
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml TypedExtension;
            
            #region 'subextension <instance>' containment reference handling
            
            public IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ _Contributor_
            {
                // Resolved through the parent BEFR instance on every read rather than stored here.
                get { return __EQ_SW_SchedulingMethodParameterDriven_BEFR_._Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_; }
            }
            
            #endregion
            

            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_) : base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml)
            {
                this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
                 
                #region subextension initialization
                
                // TypedExtension is the same rule-set definition that was given to the base
                // constructor.
                TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml;
                
                
                
                    
                #endregion
            }
        
            public override void Delete()
            {
                #region subextension deletion
                
                #endregion
              // Both references are cleared before base.Delete runs, leaving this object with no
              // link to its parent or definition afterwards.
              this.TypedExtension = null;
              this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;
              base.Delete();
            }

        }
        
        #region property class(es)

        

        
        #endregion
        
    }
// </EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml>
