/*
 * Holds the chosen form of dividend valuation dates and keeps the matching typed sub-instance in
 * step with it. SetTypedVariables builds the sub-instance for the current Value.
 * ResetTypedVariables deletes the one for the code it is given. The three accepted codes are the
 * element names defined in the extension's combo box. A null code does nothing, and any other code
 * throws.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendValuationDates_TOKEN
        : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendValuationDates_TOKEN(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ thisTypedExtension)
        : base(thisTypedExtension, thisTypedExtension.TypedExtension.dividendValuationDates_TOKEN)
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = thisTypedExtension;
        }

        public override void Delete()
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = null;

            base.Delete();
        }

        /// <summary>
        /// Example: Value "periodicDates" calls the periodicDates builder with the owning extension
        /// instance.
        /// </summary>
        public override void SetTypedVariables()
        {
            switch (Value)
            {
                case "relativeDateSequence": __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_.Build(__EQ_SW_IN_ReturnTotal_PanAsia_2009_);
                    break;
                case "periodicDates": __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_.Build(__EQ_SW_IN_ReturnTotal_PanAsia_2009_);
                    break;
                case "adjustableDates": __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates_.Build(__EQ_SW_IN_ReturnTotal_PanAsia_2009_);
                    break;

                // The null case below still matches although it follows default, because C#
                // matches case labels regardless of their order.
                default: throw new Exception("Unexpected EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = '" + Value + "'.");
                case null: break;
            }
        }

        /// <summary>
        /// Works from the argument, not from Value, so the caller chooses which sub-instance to
        /// remove. Each one is reached through the owner's _DividendValuationDates_ field.
        /// </summary>
        public override void ResetTypedVariables(string dividendValuationDates)
        {
            switch (dividendValuationDates)
            {
                case "relativeDateSequence": __EQ_SW_IN_ReturnTotal_PanAsia_2009_._DividendValuationDates_._relativeDateSequence_.Delete();
                    break;
                case "periodicDates": __EQ_SW_IN_ReturnTotal_PanAsia_2009_._DividendValuationDates_._periodicDates_.Delete();
                    break;
                case "adjustableDates": __EQ_SW_IN_ReturnTotal_PanAsia_2009_._DividendValuationDates_._adjustableDates_.Delete();
                    break;

                default: throw new Exception("Unexpected dividendValuationDates = '" + dividendValuationDates + "'.");
                case null: break;
            }
        }
    }
}
