namespace Norrizo.MwAccess.TradeVariability
{
using System.Linq;
using Norrizo.MwAccess.MwAccessCommon;


    /// <summary>
    /// Optional BEFR branch of the scheduling-method choice, enabled by the BEFR selector of the
    /// enclosing extension; it has four combination children, NoNo, YesNo, NoYes and YesYes.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFR : BaseSupplementExtensionOptional
    {
        /// <summary>
        /// LINK: enclosing instance.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry __EQ_SW_SchedulingMethodListDateEntry;

        /// <summary>
        /// GROUP: Children of this, one for each combination.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo _NoNo;
        /// <summary>
        /// Each combination child sets its own field here when it is constructed.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo _YesNo;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes _NoYes;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes _YesYes;

        /// <summary>
        /// Directly call with XmlToOpenact.LoadExtensions(RuleSet).
        /// </summary>
        /// <param name="ruleSet">RuleSet instance where the extension will be added.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR(RuleSet ruleSet)
        : base(
            ruleSet,                                                                            // 1 : ActivationRuleSet 
            "EQ_SW_SchedulingMethodListDateEntry_BEFR",                                         // 3 : unique string
            ruleSet.__EQ_SW_SchedulingMethodListDateEntry,                                      // 5 : Extension*s Customizable Enclosing Instance
            "BEFR",
            ruleSet.__EQ_SW_SchedulingMethodListDateEntry.BEFR)
        {
            // SetVariable : link to the enclosing instance
            __EQ_SW_SchedulingMethodListDateEntry = ruleSet.__EQ_SW_SchedulingMethodListDateEntry;

            // Set referencing in the enclosing instance
            __EQ_SW_SchedulingMethodListDateEntry._BEFR = this;
        }
    }


    public class __EQ_SW_SchedulingMethodListDateEntry_BEFR_ : TypedExtensionInstance
    {
        /// <summary>
        /// enclosing typed instance.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;

        /// <summary>
        /// Holds the rule-set-level BEFR extension that this instance reads its definition from.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR TypedExtension;

        /// <summary>
        /// GROUP of : the typed instances of every combination.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ _NoNo_;
        /// <summary>
        /// Only the combination that is built is non-null; the contributor getters below depend on
        /// that.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo_ _YesNo_;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes_ _NoYes_;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes_ _YesYes_;

        /// <summary>
        /// Return-leg screen contributor: under NoNo this is the interest-leg-driven "No" branch,
        /// under NoYes it is NoYes itself; any other case gives null.
        /// </summary>
        public IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ _Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_
        {
            get
            {
                // NoNo is checked first. When its interest-leg child has not been built, the
                // result is null, and the later combinations are not checked.
                if (_NoNo_ != null)
                    return _NoNo_._InterestLegDriven_?._No_;
                if (_NoYes_ != null)
                    return _NoYes_;
                return null;
            }
        }

        /// <summary>
        /// Interest-leg screen contributor: under NoNo this is the interest-leg-driven "Yes"
        /// branch, under YesNo it is YesNo itself.
        /// </summary>
        public IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ _Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_
        {
            get
            {
                if (_NoNo_ != null)
                    return _NoNo_._InterestLegDriven_?._Yes_;
                if (_YesNo_ != null)
                    return _YesNo_;
                return null;
            }
        }

        /// <summary>
        /// Interest XML contributor: YesYes, then NoYes, then the interest-leg-driven "No" branch
        /// of NoNo. The order matters only if more than one combination were set at once.
        /// </summary>
        public IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ _Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_
        {
            get
            {
                if (_YesYes_ != null)
                    return _YesYes_;
                if (_NoYes_ != null)
                    return _NoYes_;
                if (_NoNo_ != null)
                    return _NoNo_._InterestLegDriven_?._No_;
                return null;
            }
        }

        /// <summary>
        /// Constructor called from the Build of the child extensions.
        /// </summary>
        /// <param name="__eq_sw_schedulingMethodListDateEntry_">reference to var __EQ_SW_SchedulingMethodListDateEntry_ in instance.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
            : base (__eq_sw_schedulingMethodListDateEntry_,                                                  // Enclosing managed extension typed instance
              __eq_sw_schedulingMethodListDateEntry_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR)     // Contributing extension
        {
            // SetVariable : link to the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_ = __eq_sw_schedulingMethodListDateEntry_;

            // Set referencing in the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_._BEFR_ = this;

            // Seting up the typed extension, and setting the TypedExtensionInstance
            TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
        }


        /// <summary>
        /// The combination children are not deleted here; each child deletes this instance from its
        /// own Delete after it is done.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;                                                                                  // the variable named TypedExtension can have only one definition !, do not modify to NodePath
            // Clearing the back reference lets the next Build create a fresh BEFR instance.
            __EQ_SW_SchedulingMethodListDateEntry_._BEFR_ = null;                                                     // So, there is an unique reference on this extension
            __EQ_SW_SchedulingMethodListDateEntry_ = null;

            // Deleting the parents
            base.Delete();
        }
    }
}
