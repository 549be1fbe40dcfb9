/*
 * Defines the optional FixedRate supplement under the parameter-driven scheduling method as two
 * classes. The definition class is registered in its parent's _FixedRate field, and the per-trade
 * instance class in its parent instance's _FixedRate_ field. The _No/_Yes and _No_/_Yes_ fields
 * are left null here. They are filled in by the child option classes when those are constructed;
 * the Yes classes, for example, set them to themselves.
 */
using Norrizo.MwAccess.TradeVariability;

// <EQ_SW_SchedulingMethodParameterDriven_FixedRate>
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_FixedRate : BaseSupplementExtensionOptional
    {

        public __EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven;
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo _No;
public __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes _Yes;
        /// <summary>
        /// Besides the parent definition and the name, the parent's FixedRate member is passed to
        /// the base constructor.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRate(RuleSet ruleSet) : base (ruleSet, "EQ_SW_SchedulingMethodParameterDriven_FixedRate", ruleSet.__EQ_SW_SchedulingMethodParameterDriven, "FixedRate", ruleSet.__EQ_SW_SchedulingMethodParameterDriven.FixedRate)
        {
            
            this.__EQ_SW_SchedulingMethodParameterDriven = ruleSet.__EQ_SW_SchedulingMethodParameterDriven;
            this.__EQ_SW_SchedulingMethodParameterDriven._FixedRate = this;
              
            
            }
        }


        public class __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ : TypedExtensionInstance
        {
            #region subextension handling

        
            public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
            #endregion
            
            public __EQ_SW_SchedulingMethodParameterDriven_FixedRate TypedExtension;
        
public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ _No_;
public __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes_ _Yes_;

        
            public __EQ_SW_SchedulingMethodParameterDriven_FixedRate_(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) : base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRate)
            {
                this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
                // The Yes instance's Build reads this back-reference right after creating this
                // object, so it must be set inside the constructor.
                this.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_ = this;   
                #region subextension initialization
                
                
                
                    
                #endregion
                TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRate;
            }
        

            public override void Delete()
            {
                this.TypedExtension = null;
                
                // The parent's field is cleared while the parent reference is still available;
                // doing this after the next step would dereference null.
                this.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_ = null;
                
                
                this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
              
                base.Delete();
            }

        }
}
// </EQ_SW_SchedulingMethodParameterDriven_FixedRate>
