/*
 * Builds the property set for the ListDateEntry scheduling mode of an equity swap. Each property
 * pairs either a value or a purely structural node with an adapter that says where it is written:
 * in the SWBML trade XML or, once, in the Info document. The constructor first registers this mode
 * on the rule set's scheduling method. It then creates the properties in dependency order, because
 * every adapter takes an already-built parent or sibling property as its anchor. Nodes without a
 * value, such as dateAdjustments and businessCenters, only give structure to the children inserted
 * beneath them; the user-facing values are the date grid and the few strings and dates at the
 * leaves.
 */
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// "ListDateEntry" scheduling mode: interest leg payment dates come from a user-entered list
    /// rather than a generated schedule, and the return leg gets a single final payment date.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Parent scheduling method, taken from the rule set. The constructor also stores this mode
        /// back on it as _ListDateEntry, so the two objects point at each other for the life of the
        /// rule set.
        /// </summary>
        public __EQ_SW_SchedulingMethod __EQ_SW_SchedulingMethod;

        #region Properties
        /// <summary>
        /// Structural resetRelativeTo node under the interest leg reset dates, written with the
        /// fixed text CalculationPeriodStartDate; it has no control and no user value.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetRelativeTo;
        /// <summary>
        /// The only property in this mode with a visible control. Its absolute layout places it on
        /// the swap's Dates tab, and its rows are written as the children of the adjustableDates
        /// node.
        /// </summary>
        public Property_Grid interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates;
        /// <summary>
        /// Start of the interest leg adjustment block: this dateAdjustments node, then its
        /// businessDayConvention and businessCenters children, then the businessCenter string
        /// inside businessCenters.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters;
        /// <summary>
        /// The only user value in the interest leg adjustment block; it is read back from the
        /// node's own text.
        /// </summary>
        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter;

        /// <summary>
        /// Hidden flag with neither XML nor control; its value is not shared with the other legs of
        /// a trade set.
        /// </summary>
        public Property_WithoutControl_Boolean IsBulletEquityNo;
        /// <summary>
        /// Hidden Yes or No choice, registered under the name IsFixedRateNo rather than its field
        /// name.
        /// </summary>
        public Property_WithoutControl_ItemList_Constant FixedRate;
        /// <summary>
        /// Hidden choice whose four items each pair two Yes or No answers.
        /// </summary>
        public Property_WithoutControl_ItemList_Constant BEFR;

        /// <summary>
        /// Empty swbScheduleFrequencies node, appended as the last child of the Info data node.
        /// </summary>
        public Property_WithoutControl_WithoutValue info_data_swbScheduleFrequencies;

        /// <summary>
        /// Structural adjustableDate node for the return leg's single final payment date; the
        /// unadjustedDate and dateAdjustments children below are anchored to it.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate;
        /// <summary>
        /// User date written as the node text of unadjustedDate, which is the first child of
        /// adjustableDate.
        /// </summary>
        public Property_WithoutControl_Date returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate;
        /// <summary>
        /// Start of the return leg adjustment block, built from the same node kinds and in the same
        /// order as the interest leg block.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters;
        public Property_WithoutControl_String returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter;
        #endregion

        #region Supplemental Items
        /// <summary>
        /// Supplemental items tied to the hidden values above; this constructor leaves all three
        /// fields unset.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo _BulletEquityNo;
        public __EQ_SW_SchedulingMethodListDateEntry_FixedRate _FixedRate;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR _BEFR;
        #endregion

        /// <summary>
        /// Registers as the ListDateEntry mode of the rule set's scheduling method, so the rule set
        /// must have built that method first. The body then creates each property only after the
        /// anchor it references already exists.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SchedulingMethodListDateEntry", ruleSet.__EQ_SW_SchedulingMethod, "ListDateEntry")
        {
            // Cached so the adapters below can reach the swap's base properties through
            // __EQ_SW_SchedulingMethod.__EQ_SW; the others reach them through RuleSet.__EQ_SW
            // directly.
            __EQ_SW_SchedulingMethod = ruleSet.__EQ_SW_SchedulingMethod;
            // Back-link that lets the scheduling method reach this mode.
            __EQ_SW_SchedulingMethod._ListDateEntry = this;

            // Resets are tied to the start of each calculation period and placed after
            // calculationPeriodDatesReference, the sibling order the schema expects.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetRelativeTo = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetRelativeTo",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        __EQ_SW_SchedulingMethod.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates,
                        "resetRelativeTo",
                        "CalculationPeriodStartDate",
                        new XmlAttributeDefinition_None(),
                        __EQ_SW_SchedulingMethod.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_calculationPeriodDatesReference,
                        null
                    )));

            // Grid of monetary payment dates written as adjustableDates under interest leg payment
            // dates; each row becomes an unadjustedDate in yyyy-MM-dd form.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates = new Property_Grid(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates",
                "Monetary Payment Dates",
                new[]
                {
                    new GridColumnDescription(
                        "unadjustedDate",
                        "Monetary Payment",
                        DataTableColumnDataType.Date,
                        "yyyy-MM-dd",
                        false,
                        false)
                },
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_DataTable(
                        TypeOfXmlDocument.Swbml,
                        RuleSet.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates,
                        "adjustableDates",
                        null)),
                new PropertyControlLayout_Absolute(
                    RuleSet.__EQ_SW._tab__Dates,
                    155,
                    13,
                    510,
                    21,
                    150,
                    359,
                    510,
                    44,
                    4),
                true);

            // dateAdjustments is appended last so it follows every unadjustedDate written from the
            // grid rows.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AppendAsLast(
                        TypeOfXmlDocument.Swbml,
                        interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates,
                        "dateAdjustments")
                    ));

            // Listed payment dates roll to the following business day when they fall on a
            // non-business day.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessDayConvention",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments,
                        "businessDayConvention",
                        "FOLLOWING",
                        new XmlAttributeDefinition_None(),
                        null)));

            // businessCenters must come after businessDayConvention inside dateAdjustments.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments,
                        "businessCenters",
                        interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessDayConvention
                    )));

            // The business center value is not propagated to other legs of a trade set, so each
            // leg keeps its own.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter = new Property_WithoutControl_String(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters,
                        "businessCenter",
                        new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);

            // These hidden values carry no XML adapter; they only hold state that selects the
            // supplemental items below.
            IsBulletEquityNo = new Property_WithoutControl_Boolean(this,
                "IsBulletEquityNo", null, IsValuePropagatedToTradeSetLegs.False);

            // Yes or No choice with no XML adapter; like IsBulletEquityNo, its value stays on this
            // leg.
            FixedRate = new Property_WithoutControl_ItemList_Constant(this,
                "IsFixedRateNo", null,
                new[] { "No", "Yes" }, null, IsValuePropagatedToTradeSetLegs.False);

            // Each value joins two No or Yes answers, giving the four combinations "NoNo",
            // "YesNo", "NoYes" and "YesYes".
            BEFR = new Property_WithoutControl_ItemList_Constant(this,
                "BEFR", null,
                new[] { "NoNo", "YesNo", "NoYes", "YesYes" }, null, IsValuePropagatedToTradeSetLegs.False);

            // Written to the Info document rather than the SWBML trade XML.
            info_data_swbScheduleFrequencies = new Property_WithoutControl_WithoutValue(this,
                "info_data_swbScheduleFrequencies",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AppendAsLast(
                        TypeOfXmlDocument.Info,
                        RuleSet.__EQ_SW.info_data,
                        "swbScheduleFrequencies")));

            // The return leg's final payment is a single adjustable date, inserted first under
            // paymentDateFinal.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        RuleSet.__EQ_SW.returnLeg_rateOfReturn_paymentDates_paymentDateFinal,
                        "adjustableDate")));

            // Inserted as the first child of adjustableDate, so it precedes dateAdjustments in the
            // written XML. Its value is the node text, and it is not copied to other trade set
            // legs.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate = new Property_WithoutControl_Date(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate,
                        "unadjustedDate",
                        new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);

            // dateAdjustments is placed after unadjustedDate, so the date property must be created
            // first.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate,
                        "dateAdjustments",
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate
                    )));

            // The final payment date also rolls to the following business day, the same as the
            // interest leg dates.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessDayConvention",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments,
                        "businessDayConvention",
                        "FOLLOWING",
                        new XmlAttributeDefinition_None(),
                        null)));

            // Anchored after businessDayConvention, which is inserted first, so inside the final
            // date's dateAdjustments the convention always comes before the centers.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments,
                        "businessCenters",
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessDayConvention
                    )));

            // Like the interest leg business center, this value is kept per leg and not propagated
            // to trade set legs.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter = new Property_WithoutControl_String(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters,
                        "businessCenter",
                        new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
