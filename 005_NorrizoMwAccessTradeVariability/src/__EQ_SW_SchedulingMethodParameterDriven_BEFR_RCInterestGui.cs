/*
 * Defines the GUI-driven roll convention ("Pay Day") for the interest-leg payment dates under the
 * BEFR parameter-driven scheduling branch. The definition class declares a combo-box property that
 * writes a rollConvention node appended last in the Swbml document. The instance class creates the
 * matching per-trade property instance and deletes it first on teardown. The property instance
 * walks up the instance chain to the trade-level object and listens for changes of the
 * interest-leg effective date. It recomputes its value from that date and from the reset-frequency
 * period held by the FixedRate "No" instance, and a GUI edit triggers a recomputation of the
 * trade's dates.
 */
using Norrizo.MwAccess.TradeVariability;

// <EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui>
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui : ChildBaseSharedInfoExtension
    {

        public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;
        
        public Property_ComboBox_WithDisplayedItems_Variable interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui(RuleSet ruleSet) : base (ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "RCInterestGui")
        {
            
            this.__EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
            
              // Labelled "Pay Day". The node-value extractor reads the element text back, and the
              // propagation flag is False, so the value is not marked for propagation to trade set
              // legs.
              interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention = new Property_ComboBox_WithDisplayedItems_Variable(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention", "Pay Day", new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, null, "rollConvention", new XmlValueExtractor_NodeValue())), null, IsValuePropagatedToTradeSetLegs.False);
            }
        }


        public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ : TypedExtensionInstance
        {  
        
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_;
            
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui TypedExtension;
        
            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention;
            #region 'subextension <instance>' containment reference handling
            
            /// <summary>
            /// Read from the parent BEFR instance on every access, so it always returns whatever
            /// contributor the parent holds at that moment.
            /// </summary>
            public IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ _Contributor_
            {
                get { return __EQ_SW_SchedulingMethodParameterDriven_BEFR_._Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_; }
            }
            
            #endregion
            

            public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_) : base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui)
            {
                this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
                 
                #region subextension initialization
                
                // TypedExtension must be set before the property instance below is created,
                // because that property's base constructor reads its definition through
                // TypedExtension.interestLeg_..._rollConvention.
                TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui;
                
                
                
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention(this);
                    
                    
                #endregion
            }
        
            public override void Delete()
            {
                #region subextension deletion
                // The property instance is deleted first, so it can unsubscribe from the effective
                // date while its own links are still intact.
                interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention.Delete();
                interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention = null;
                
                #endregion
              this.TypedExtension = null;
              this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;
              base.Delete();
            }

        }
        
        #region property class(es)

        
        public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
        {
            #region interaction support definition

                public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_;
    private __EQ_SW_ __EQ_SW_;
    private __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
                public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention(__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ __eq_sw_schedulingMethodParameterDriven_BEFR_RCInterestGui_) : base(__eq_sw_schedulingMethodParameterDriven_BEFR_RCInterestGui_, __eq_sw_schedulingMethodParameterDriven_BEFR_RCInterestGui_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention)
                {
                   this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ = __eq_sw_schedulingMethodParameterDriven_BEFR_RCInterestGui_; 
                
// Walks BEFR_, ParameterDriven_ and SchedulingMethod_ up to the trade-level instance. Every link
// on that path must already be set when this property is built, or this line throws.
this.__EQ_SW_ = this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_;
this.__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate = this.__EQ_SW_.interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
// From here on, any change of the effective date's unadjusted value reruns compute and overwrites
// Value.
this.__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent += new EventDelegate(compute);

                }
                public override void Delete()
                {
                    // A new delegate for the same method and target matches the one added in the
                    // constructor, because delegates compare by target and method. The removal
                    // must run before the field is nulled on the next line.
                    this.__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.ValueChangedEvent -= new EventDelegate(compute);
    this.__EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate = null;
    this.__EQ_SW_ = null;
                    this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ = null;
                    base.Delete();
                }
                /// <summary>
                /// Reads the reset-frequency Period of the FixedRate "No" instance. The FixedRate_
                /// instance and its _No_ instance must exist whenever this is called, otherwise the
                /// chain throws a NullReferenceException.
                /// </summary>
                private string getPeriodUppercase()
                {
                    return __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_._No_.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period.Value;
                }
                #endregion
                public override void InitializeItemList()
                {
                    // Builds the hidden and displayed item arrays from the same period string that
                    // compute uses, so the offered list and the computed value both follow the
                    // current period.
                    var lists = Norrizo.MwAccess.TradeVariability.__EQ_SW_.ComputeRollConventionItemLists(getPeriodUppercase());
                    SetItemList(lists.HiddenItems.ToArray(), lists.DisplayedItems.ToArray());
                }
                public override void InitializeValue()
                {
                    // The initial value uses the same rule as later effective-date changes.
                    compute();
                }
        
                private void compute()
                {
                    // The result depends on both the period and the effective date's ValueDate.
                    // Within this class, only the effective-date subscription triggers it; a
                    // change of the period alone does not.
                    Value = Norrizo.MwAccess.TradeVariability.__EQ_SW_.ComputeRollConventionInitialValue(getPeriodUppercase(), __EQ_SW__interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.ValueDate);
                }
                public override void ValueChanged_OccuringInTheGui()
                {
                    // Called for user edits made in the GUI; it asks __EQ_SW_, the trade-level
                    // object reached in the constructor, to recompute its dates.
                    __EQ_SW_.ComputeDates();
                }
        }

        
        #endregion
        
    }
// </EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui>
