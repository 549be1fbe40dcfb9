/*
 * Optional supplement extension named FixedRate, attached to the scheduling method list date entry
 * of the rule set.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;

    public class __EQ_SW_SchedulingMethodListDateEntry_FixedRate : BaseSupplementExtensionOptional {

        public __EQ_SW_SchedulingMethodListDateEntry __EQ_SW_SchedulingMethodListDateEntry;

        public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo _No;

        public __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes _Yes;

        public __EQ_SW_SchedulingMethodListDateEntry_FixedRate(RuleSet ruleSet) :
                base(ruleSet, "EQ_SW_SchedulingMethodListDateEntry_FixedRate", ruleSet.__EQ_SW_SchedulingMethodListDateEntry, "FixedRate", ruleSet.__EQ_SW_SchedulingMethodListDateEntry.FixedRate) {
            this.__EQ_SW_SchedulingMethodListDateEntry = ruleSet.__EQ_SW_SchedulingMethodListDateEntry;
            // Links back to the parent entry so that the parent can reach this extension through
            // _FixedRate.
            this.__EQ_SW_SchedulingMethodListDateEntry._FixedRate = this;
        }
    }
}
