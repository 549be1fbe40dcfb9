/*
 * Defines the GUI roll convention for the return-leg valuation dates ("Val Day") under the BEFR
 * parameter-driven branch. The definition class builds a combo-box property that appends a
 * rollConvention node as the last element in the Swbml document. That node is read back as node
 * text and is flagged as not propagated to trade set legs. The instance class links to its parent
 * BEFR instance, exposes the parent's contributor, creates the property instance in its
 * constructor and deletes it before clearing its own references.
 */
using Norrizo.MwAccess.TradeVariability;

// <EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui>
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui : ChildBaseSharedInfoExtension
    {

        public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;
        
        public Property_ComboBox_WithDisplayedItems_Variable returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui(RuleSet ruleSet) : base (ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "RCReturnGui")
        {
            
            // The parent BEFR definition must already be in the rule set; it is read once for the
            // base call and again here.
            this.__EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
            
              __EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven = this.__EQ_SW_SchedulingMethodParameterDriven_BEFR.__EQ_SW_SchedulingMethodParameterDriven;
              var Bullet_BulletEquityNo = __EQ_SW_SchedulingMethodParameterDriven._BulletEquityNo;
              
              // Same adapter shape as the interest-leg "Pay Day" combo in the RCInterestGui
              // definition; only the label and the property name differ.
              returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention = new Property_ComboBox_WithDisplayedItems_Variable(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention", "Val Day", new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, null, "rollConvention", new XmlValueExtractor_NodeValue())), null, IsValuePropagatedToTradeSetLegs.False);
            }
        }


        public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ : TypedExtensionInstance
        {  
        
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_;
            
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui TypedExtension;
        
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention;
            #region 'subextension <instance>' containment reference handling
            
            public IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ _Contributor_
            {
                // Looked up on the parent each time, so a contributor replaced on the parent is
                // seen at once.
                get { return __EQ_SW_SchedulingMethodParameterDriven_BEFR_._Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_; }
            }
            
            #endregion
            

            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_) : base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui)
            {
                this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
                 
                #region subextension initialization
                
                // TypedExtension is assigned before the property instance is created, the same
                // order as in the interest-leg class, where the property constructor reads its
                // definition through TypedExtension.
                TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui;
                
                
                
                    returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention(this);
                    
                    
                #endregion
            }
        
            public override void Delete()
            {
                #region subextension deletion
                // The property instance is deleted before this object's references are cleared,
                // the same order as in the interest-leg class, where the property's Delete still
                // needs its links.
                returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention.Delete();
                returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention = null;
                
                #endregion
              this.TypedExtension = null;
              this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;
              base.Delete();
            }

        }
        
        #region property class(es)

        
        
        #endregion
        
    }
// </EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui>
