/*
 * Per-trade instance of the dividend valuation dates supplement. It binds to the rule set's
 * definition, links itself into the parent's _DividendValuationDates_ slot, and offers one slot
 * per date mode for child instances. The adjustableDates instance, for example, sets
 * _adjustableDates_ when it is constructed.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates TypedExtension;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ _periodicDates_;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ _relativeDateSequence_;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_ _adjustableDates_;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ theParentTypedInstance) : base(theParentTypedInstance, theParentTypedInstance.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates)
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_ = theParentTypedInstance;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_._DividendValuationDates_ = this;
            TypedExtension = RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
        }

        /// <summary>
        /// Clears the definition and both directions of the parent link before the base cleanup;
        /// the mode slots are not touched here.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_._DividendValuationDates_ = null;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_ = null;
            base.Delete();
        }
    }
}
