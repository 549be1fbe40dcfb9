/*
 * Declares the rule-set level extension that applies when the swap's
 * SchedulingMethodParameterDriven choice is "BEFR", and registers it as that parent's _BEFR child.
 */
using Norrizo.MwAccess.DataSetFactory;
using System;



namespace Norrizo.MwAccess.TradeVariability {



    // SECTION 1 : Extension declaration and instantiation.

    public class __EQ_SW_SchedulingMethodParameterDriven_BEFR : BaseSupplementExtensionOptional {

        // Parent Type.
        new public __EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven;

        // Child types.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo _NoNo;
        /// <summary>
        /// There are four slots, one per sub-variant; each child extension fills its own slot from
        /// its constructor, as the NoNo extension does.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo _YesNo;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes _NoYes;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes _YesYes;

        // Constructor.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFR", ruleSet.__EQ_SW_SchedulingMethodParameterDriven, "BEFR", ruleSet.__EQ_SW_SchedulingMethodParameterDriven.BEFR) {

            __EQ_SW_SchedulingMethodParameterDriven = ruleSet.__EQ_SW_SchedulingMethodParameterDriven;
            __EQ_SW_SchedulingMethodParameterDriven._BEFR = this;
        }
    }
}
