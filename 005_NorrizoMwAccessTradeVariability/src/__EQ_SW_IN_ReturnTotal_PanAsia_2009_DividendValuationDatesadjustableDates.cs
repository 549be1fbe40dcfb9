/*
 * Defines the adjustableDates mode of the dividend valuation dates supplement. It covers an
 * interim list of custom dates edited in a grid and one final custom date edited in a date box,
 * both on the swap's Dividends tab. Each property's XML adapter places its node relative to a node
 * made by an earlier property, so the constructor builds them in dependency order, and reordering
 * would give an adapter a null anchor. The Property_WithoutControl_WithoutValue members get no
 * label or layout here; they act as XML containers or fixed-text nodes, and both business day
 * convention nodes carry FOLLOWING.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates : MonoInheritingModeSupplementExtensionOptional
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;

        public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates;
        public Property_Grid valuationPriceInterim_valuationRules_dividendValuationDates_AdjustableDates; // ASS_DataTable
        public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments;
        public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments_businessDayConvention; // ENU_

        public Property_DateEdit valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDate; // DateString
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments_businessDayConvention; // ENU_

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates(RuleSet dataStorage) : base(dataStorage, 
            "EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates", dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates, 
            "adjustableDates")
        {
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates = dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
            // Registers this mode on the parent definition, so it can be found through
            // _adjustableDates.
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates._adjustableDates = this;
            // Root of the interim chain: a dividendValuationDates element placed after the
            // valuationTimeType node under the interim valuation rules of the bullet equity swap
            // rule set. The grid below nests its rows inside this element.
            valuationPriceInterim_valuationRules_dividendValuationDates = new Property_WithoutControl_WithoutValue(this,
                "valuationPriceInterim_valuationRules_dividendValuationDates", new PropertyXmlAdapter(
                // EQUITY SWAP - BULLET - NO NOTIONAL EXCHANGE
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                    RuleSet.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules,
                        "dividendValuationDates", RuleSet.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationTimeType)
            ));

            // Grid labelled Interim Custom Dates, with a single Date column written as
            // unadjustedDate in four-digit-year, two-digit-month, two-digit-day form. Its data
            // table adapter emits adjustableDates content under the interim dividendValuationDates
            // node.
            valuationPriceInterim_valuationRules_dividendValuationDates_AdjustableDates = new Property_Grid(this, 
                "valuationPriceInterim_valuationRules_dividendValuationDates_AdjustableDates",
                "Interim Custom Dates",
                new GridColumnDescription[] {
                    new GridColumnDescription("unadjustedDate", // EQUITY ASIAN SWAP
                        "Date",
                        DataTableColumnDataType.Date, "yyyy-MM-dd", false, false)
                },
                new PropertyXmlAdapter(
                new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Swbml,
                    valuationPriceInterim_valuationRules_dividendValuationDates, "adjustableDates")
            ), new PropertyControlLayout_Absolute(RuleSet.__EQ_SW._tab__Dividends, 155, 13, 21, 92, 300, 287, 21, 109, 3), true);

            // Appended as the last child under the grid's node, so dateAdjustments follows the
            // date rows.
            valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments = new Property_WithoutControl_WithoutValue(
                this, "valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments", new PropertyXmlAdapter(
                // EQUITY SWAP - BULLET - NO NOTIONAL EXCHANGE
                new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
                    valuationPriceInterim_valuationRules_dividendValuationDates_AdjustableDates, "dateAdjustments")
            ));

            // Inserted as the first child of dateAdjustments, with the fixed value FOLLOWING and
            // no attributes. No control is defined for it here, so the convention is not edited
            // through this definition.
            valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(
                this, "valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments_businessDayConvention", new PropertyXmlAdapter(
                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                    valuationPriceInterim_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None())
            ));

            // Final Custom Date, written as unadjustedDate and not propagated to trade set legs.
            // It is inserted first under the PanAsia dividendValuationDates_TOKEN rather than
            // under the bullet swap node used by the interim chain.
            valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDate = new Property_DateEdit(this, 
                "valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDate",
                "Final Custom Date", new PropertyXmlAdapter(
                // EQUITY SWAP - BULLET - NO NOTIONAL EXCHANGE
                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                    RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN,
                        "unadjustedDate", new XmlValueExtractor_NodeValue())
            ), new PropertyControlLayout_Absolute(RuleSet.__EQ_SW._tab__Dividends, 155, 13, 10, 417, 150, 20, 170, 416, 4),
                IsValuePropagatedToTradeSetLegs.False);

            // Placed right after the final unadjustedDate, which is why the date property must be
            // created first.
            valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments = new Property_WithoutControl_WithoutValue(
                this, "valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments", new PropertyXmlAdapter(
                // EQUITY SWAP - BULLET - NO NOTIONAL EXCHANGE
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                    RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN,
                        "dateAdjustments", valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_UnadjustedDate)
            ));

            // Same fixed FOLLOWING convention as the interim chain, written as the first child of
            // the final dateAdjustments.
            valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(
                this, "valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments_businessDayConvention", new PropertyXmlAdapter(
                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                    valuationPriceFinal_valuationRules_dividendValuationDates_adjustableDates_dateAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None())
            ));
        }
    }
}
