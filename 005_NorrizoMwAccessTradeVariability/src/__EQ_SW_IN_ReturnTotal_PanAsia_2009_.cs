/*
 * Per-trade instance of the PanAsia return-total extension, linked to its EQ_SW_IN instance and to
 * the shared definition in the rule set. It creates one instance object for each editable
 * property: the offset, the special-dividends flag and the valuation-date choice. Delete removes
 * them in reverse order before the base teardown.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_
        : TypedExtensionInstance
    {
        public __EQ_SW_IN_ __EQ_SW_IN_;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009 TypedExtension;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_specialDividends dividendConditions_specialDividends;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendValuationDates_TOKEN dividendValuationDates_TOKEN;

        /// <summary>
        /// Read by the valuation-date token when it deletes the sub-instance for a choice. This
        /// constructor does not assign it.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ _DividendValuationDates_;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_(__EQ_SW_IN_ __eq_sw_in_)
            : base(__eq_sw_in_, __eq_sw_in_.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009)
        {
            this.__EQ_SW_IN_ = __eq_sw_in_;
            // Must be set before the property instances below are created. Their base constructor
            // calls read TypedExtension and would throw a NullReferenceException if it were still
            // null.
            TypedExtension = this.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009;

            dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
            dividendConditions_specialDividends = new __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_specialDividends(this);
            dividendValuationDates_TOKEN = new __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendValuationDates_TOKEN(this);
        }

        /// <summary>
        /// Children are deleted in the reverse of creation order and their references cleared.
        /// base.Delete runs last, after the links are gone.
        /// </summary>
        public override void Delete()
        {
            dividendValuationDates_TOKEN.Delete(); dividendValuationDates_TOKEN = null;
            dividendConditions_specialDividends.Delete(); dividendConditions_specialDividends = null;
            dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete(); dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null;

            TypedExtension = null;
            this.__EQ_SW_IN_ = null;
            base.Delete();
        }
    }
}
