
/*
 * Defines the periodic dividend valuation schedule of this return swap. A single constructor
 * creates one property object for each node of the periodicDates block and ties each one to its
 * place in the Swbml XML. Value-less properties stand for container elements, while the date,
 * integer and string properties read their node text through XmlValueExtractor_NodeValue. Each
 * adapter names an already built property as its parent or preceding sibling, so the fields must
 * be assigned in the order written. Four properties carry visible controls, stacked by
 * RelativeToUp layouts: initial date, final date, valuation frequency and valuation day.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Definition object for the periodicDates part of the dividend valuation dates. The runtime
    /// class in the companion file reads its property fields through TypedExtension when it builds
    /// its own property instances.
    /// </summary>
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Owning dividend valuation dates definition, taken from the RuleSet. The constructor also
        /// gives it a back-reference to this object.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate;
        public Property_DateEdit valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate;
        public Property_DateEdit valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency;
        public Property_WithoutControl_Integer valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_periodMultiplier;
        public Property_WithoutControl_String valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_period;
        /// <summary>
        /// Visible combo that receives null in the argument slot where the edited properties take
        /// their PropertyXmlAdapter. In the XML the frequency is held by periodMultiplier and
        /// period instead.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Constant ValuationFrequency;
        public Property_TextEdit_String valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_rollConvention;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments;
        public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates(RuleSet dataStorage)
            : base(dataStorage, "EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates", dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates, "periodicDates")
        {
            // The parent is read from the same RuleSet that is passed to base, so the RuleSet must
            // already hold its dividend valuation dates definition. Otherwise this field would be
            // null and the next line would throw.
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates = dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
            // Registers this object on the parent so the parent can reach its periodicDates child.
            __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates._periodicDates = this;


            // Top container, inserted as the first child of the dividendValuationDates element.
            // Every later top-level node of the block is placed after a sibling chain that starts
            // here, which gives the order calculationStartDate, calculationEndDate,
            // calculationPeriodFrequency, calculationPeriodDatesAdjustments.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN, "calculationStartDate")
                        ));
            // Nests adjustableDate as the first child of calculationStartDate. The parent argument
            // is the field assigned just above, so swapping these two assignments would hand the
            // adapter a null parent.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate, "adjustableDate")
                        ));
            // Initial Valuation Date editor: its value is the text of unadjustedDate, the first
            // child of adjustableDate, and its control sits just below the
            // dividendValuationDates_TOKEN anchor. IsValuePropagatedToTradeSetLegs.False is passed
            // here and on every other valued property in this constructor.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate = new Property_DateEdit(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate", "Initial Valuation Date",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate, "unadjustedDate", new XmlValueExtractor_NodeValue())
                        ),
                    new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN), IsValuePropagatedToTradeSetLegs.False);
            // Places dateAdjustments after unadjustedDate, so adjustableDate holds unadjustedDate
            // first and then dateAdjustments.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate, "dateAdjustments", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate)
                        ));
            // Writes a businessDayConvention node with the fixed text FOLLOWING and no attributes.
            // No control is attached, so this value comes from the constant rather than from user
            // input.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments_businessDayConvention",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_dateAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(), null)
                        ));
            // calculationEndDate goes directly after calculationStartDate under the same
            // dividendValuationDates parent.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN, "calculationEndDate", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate)
                        ));
            // Uses the same adjustableDate nesting as the start side, with calculationEndDate as
            // the parent.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate, "adjustableDate")
                        ));
            // Final Valuation Date editor, laid out under the Initial Valuation Date control so
            // the two dates appear one above the other.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate = new Property_DateEdit(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate", "Final Valuation Date",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate, "unadjustedDate", new XmlValueExtractor_NodeValue())
                        ),
                    new PropertyControlLayout_RelativeToUp(valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationStartDate_adjustableDate_unadjustedDate), IsValuePropagatedToTradeSetLegs.False);
            // Mirrors the start side: dateAdjustments follows the end unadjustedDate inside the
            // same adjustableDate.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate, "dateAdjustments", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate)
                        ));
            // As for the start date, the end date convention is a constant FOLLOWING with no
            // control.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments_businessDayConvention",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_dateAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(), null)
                        ));
            // Frequency container, placed after calculationEndDate.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN, "calculationPeriodFrequency", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate)
                        ));
            // periodMultiplier is the first child of calculationPeriodFrequency and carries an
            // integer value but no control.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_periodMultiplier = new Property_WithoutControl_Integer(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_periodMultiplier",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency, "periodMultiplier", new XmlValueExtractor_NodeValue())
                        ), IsValuePropagatedToTradeSetLegs.False);
            // period follows periodMultiplier. With rollConvention after it, the frequency
            // children run periodMultiplier, period, rollConvention.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_period = new Property_WithoutControl_String(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_period",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency, "period", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_periodMultiplier, new XmlValueExtractor_NodeValue())
                        ), IsValuePropagatedToTradeSetLegs.False);
            // Offers thirteen fixed codes, each a number followed by d, w or m, with 1m
            // preselected, and is laid out below the Final Valuation Date control. The codes are
            // written in rising order, for example 5d before 1w and 4w before 1m.
            ValuationFrequency = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "ValuationFrequency", "Valuation Frequency", null, new PropertyControlLayout_RelativeToUp(valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationEndDate_adjustableDate_unadjustedDate), new string[] { "1d", "2d", "5d", "1w", "2w", "3w", "4w", "1m", "2m", "3m", "6m", "9m", "12m" }, "1m", IsValuePropagatedToTradeSetLegs.False);
            // Switches off the sorted flag for this list. If the list were sorted as plain
            // strings, 12m would come before 1d and the rising order given above would be lost.
            ValuationFrequency.AreTheDisplayedItemsSorted = false;
            // Valuation Day text box, stored as rollConvention after period and placed below the
            // frequency combo. The runtime start date handler fills it with the day of the month
            // or with EOM.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_rollConvention = new Property_TextEdit_String(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_rollConvention", "Valuation Day",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency, "rollConvention", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_period, new XmlValueExtractor_NodeValue())
                        ),
                    new PropertyControlLayout_RelativeToUp(ValuationFrequency), IsValuePropagatedToTradeSetLegs.False);
            // calculationPeriodDatesAdjustments follows calculationPeriodFrequency and closes the
            // sibling chain of the block.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN, "calculationPeriodDatesAdjustments", valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency)
                        ));
            // Like the two date adjustments, its businessDayConvention is a fixed FOLLOWING with
            // no control.
            valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention",
                    new PropertyXmlAdapter(
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodDatesAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(), null)
                        ));
        }
    }
}
