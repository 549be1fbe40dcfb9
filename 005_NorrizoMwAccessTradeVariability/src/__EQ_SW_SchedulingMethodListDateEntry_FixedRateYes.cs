/*
 * Defines the "Yes" option under the list-date-entry FixedRate choice as a pair of classes. The
 * definition class registers itself in its parent definition's _Yes field. The per-trade instance
 * class links itself into the parent instance's _Yes_ field. Build creates the parent FixedRate
 * instance and then this Yes instance beneath it, and Delete breaks the links child-first before
 * handing over to the base class.
 */
using Norrizo.MwAccess.TradeVariability;

// <EQ_SW_SchedulingMethodListDateEntry_FixedRate>
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes : MonoInheritingModeSupplementExtensionOptional
    {

        public __EQ_SW_SchedulingMethodListDateEntry_FixedRate __EQ_SW_SchedulingMethodListDateEntry_FixedRate;
        
        /// <summary>
        /// Passes the parent FixedRate definition and the option name "Yes" to the base, then
        /// points the parent's _Yes field back at this object so the parent can reach its child
        /// directly. The rule set must already hold the FixedRate definition, or the parent reads
        /// in the body fail.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes(RuleSet ruleSet) : base (ruleSet, "EQ_SW_SchedulingMethodListDateEntry_FixedRateYes", ruleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRate, "Yes")
        {
            
            this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRate;
            this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate._Yes = this;
            __EQ_SW_SchedulingMethodListDateEntry __EQ_SW_SchedulingMethodListDateEntry = this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate.__EQ_SW_SchedulingMethodListDateEntry;
              
            
            }
        }


        public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes_ : TypedExtensionInstance
        {
            #region subextension handling

        
            public __EQ_SW_SchedulingMethodListDateEntry_FixedRate_ __EQ_SW_SchedulingMethodListDateEntry_FixedRate_;
            #endregion
            
            public __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes TypedExtension;
        
            /// <summary>
            /// Stores the parent instance and sets its _Yes_ to this, giving a two-way link that
            /// Delete later breaks. TypedExtension ends up as the same rule-set definition that was
            /// passed to the base constructor.
            /// </summary>
            public __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes_(__EQ_SW_SchedulingMethodListDateEntry_FixedRate_ __eq_sw_schedulingMethodListDateEntry_FixedRate_) : base(__eq_sw_schedulingMethodListDateEntry_FixedRate_, __eq_sw_schedulingMethodListDateEntry_FixedRate_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRateYes)
            {
                this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_ = __eq_sw_schedulingMethodListDateEntry_FixedRate_;
                this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_._Yes_ = this;   
                #region subextension initialization
                
                    
                #endregion
                TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRateYes;
            }
        
            public static void Build(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
            {
            
                __EQ_SW_SchedulingMethodListDateEntry_FixedRate_ __eq_sw_schedulingMethodListDateEntry_FixedRate_ = new __EQ_SW_SchedulingMethodListDateEntry_FixedRate_(__eq_sw_schedulingMethodListDateEntry_);
                
                // Reads the parent's _FixedRate_ rather than the local just built, so the Yes
                // instance attaches to whatever that field holds once the FixedRate instance's
                // constructor has run.
                __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes_ __eq_sw_schedulingMethodListDateEntry_FixedRateYes_ = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes_(__eq_sw_schedulingMethodListDateEntry_._FixedRate_);
                
            }

            public override void Delete()
            {
                this.TypedExtension = null;
                
                // Clears the parent's back-reference while the parent field is still set; doing
                // this after the next step would dereference null.
                this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_._Yes_ = null;
                
                
                this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_ = null;
              
                base.Delete();
            }

        }
}
// </EQ_SW_SchedulingMethodListDateEntry_FixedRate>
