/*
 * Defines the optional dividend valuation dates supplement of the PanAsia 2009 total return swap.
 * It is attached to that rule set's dividendValuationDates_TOKEN and registered on it as
 * _DividendValuationDates.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates : BaseSupplementExtensionOptional
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009 __EQ_SW_IN_ReturnTotal_PanAsia_2009;

        /// <summary>
        /// Slots for the alternative date modes, filled by the mode definitions rather than here.
        /// The adjustableDates definition sets _adjustableDates from its own constructor, reading
        /// this definition from the rule set, so this definition must already exist at that point.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates _periodicDates;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence _relativeDateSequence;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates _adjustableDates;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates(RuleSet dataStorage) : base(dataStorage, 
            "EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates", dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009, 
            "DividendValuationDates", dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN)
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009 = dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009;
            __EQ_SW_IN_ReturnTotal_PanAsia_2009._DividendValuationDates = this;
        }
    }
}
