namespace Norrizo.MwAccess.TradeVariability
{
using System.Linq;
using Norrizo.MwAccess.MwAccessCommon;


    // Class Declaration : enclosing is a ...
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven : BaseSupplementExtensionOptional
    {
        //Nothing in Cardinalities

        /// <summary>
        /// LINK: enclosing instance, only included in Mode: Suplement, and Container ... Initialized in the constructor.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo;

        /// <summary>
        /// GROUP: Child of this, __EQ_SW_SchedulingMethodListDateEntry_BEFR_NoNo_InterestLegDrivenNo This 
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo _No;

        /// <summary>
        /// GROUP: Child of this, __EQ_SW_SchedulingMethodListDateEntry_BEFR_NoNo_InterestLegDrivenYes This 
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes _Yes;

        /// <summary>
        /// Directly call with XmlToOpenact.LoadExtensions(RuleSet).
        /// </summary>
        /// <param name="ruleSet">RuleSet instance where the extension will be added.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven(RuleSet ruleSet)
        : base(
            ruleSet,                                                                            // 1 : ActivationRuleSet 
            "EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven",                   // 3 : unique string
            ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo,                             // 5 : Extension*s Customizable Enclosing Instance
            "InterestLegDriven",                                                                // 6 : corndition for this extension, based on its EnclosingInstance + pattern is custom
            ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo.swbEquitySwapDetails_InterestLegDriven)
        {
            // SetVariable : link to the enclosing instance
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo;

            // Set referencing in the enclosing instance
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo._InterestLegDriven = this;
        }
    }


    /// <summary>
    /// Typed instance for the interest-leg-driven group of NoNo; its _No_ or _Yes_ field points to
    /// the branch that was built, or is null.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ : TypedExtensionInstance
    {
        /// <summary>
        /// enclosing typed instance.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_;
        
        /// <summary>
        /// Holds the rule-set-level extension that this instance reads its definition from.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven TypedExtension;

        //Nothing in Cardinalities

        /// <summary>
        /// GROUP of : Extension __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo_ _No_;


        /// <summary>
        /// GROUP of : Extension __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes_ _Yes_;


        /// <summary>
        /// Constructor called from ExtensionGeneration__EQ_SW_SchedulingMethodListDateEntry_BEFR.
        /// </summary>
        /// <param name="__eq_sw_schedulingMethodListDateEntry_BEFRNoNo_">reference to var __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ in instance.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_(__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_)
            : base (__eq_sw_schedulingMethodListDateEntry_BEFRNoNo_,                                                 // Enclosing managed extension typed instance
              __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven)     // Contributing extension
        {
            // SetVariable : link to the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ = __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_;

            // Set referencing in the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_._InterestLegDriven_ = this;

            // Seting up the typed extension, and setting the TypedExtensionInstance
            TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven;
        }


        /// <summary>
        /// Neither _No_ nor _Yes_ is deleted here; those are removed through the combo's
        /// ResetTypedVariables.
        /// </summary>
        public override void Delete()
        {
            // Deleting the variables

            TypedExtension = null;                                                                                  // the variable named TypedExtension can have only one definition !, do not modify to NodePath
            // Clearing this link makes the BEFR contributor getters return null for the
            // interest-leg-driven branches.
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_._InterestLegDriven_ = null;                                          // So, there is an unique reference on this extension
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ = null;


            // Deleting the parents
            base.Delete();
        }
    }
}
