/*
 * Defines the extra properties that an equity swap's scheduling method carries in its
 * "ParameterDriven" mode, each bound to a place in one of two XML documents. The constructor
 * builds every property in one pass. Each property gets an adapter that names its parent node and
 * where it sits there: first child, last child, or after a named sibling. So the element order
 * comes from which property is passed as sibling, not from the order of the fields. Interest-leg
 * periodic dates and the return leg's final payment date go to the Swbml document. Four unadjusted
 * date grids, placed on the swap's Dates tab, go to the Info document. A parent or sibling must be
 * built before any property that points at it, so the constructor works down each tree from the
 * top.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Owning scheduling method, taken from the rule set; the constructor also stores this
        /// instance back on it as _ParameterDriven, so the two refer to each other.
        /// </summary>
        public __EQ_SW_SchedulingMethod __EQ_SW_SchedulingMethod;

// interestLeg
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency;

        /// <summary>
        /// Node placed under the swap's existing interestLegPaymentDates. The fields from here
        /// through the BusinessCenter string sit beneath it in the Swbml tree.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates;
        /// <summary>
        /// calculationStartDate and calculationEndDate each hold one relativeDate, whose five
        /// children are chained in the order periodMultiplier, period, dayType,
        /// businessDayConvention, dateRelativeTo.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_periodMultiplier;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_period;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dayType;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_businessDayConvention;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dateRelativeTo;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_periodMultiplier;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_period;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dayType;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_businessDayConvention;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dateRelativeTo;
        /// <summary>
        /// Frequency and adjustments come after the end date, so within periodicDates the order is
        /// start, end, frequency, adjustments.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters;
        /// <summary>
        /// The only field in this group typed as a string property. The others are WithoutValue
        /// properties whose text, where they have any, is a fixed default given in their adapter.
        /// </summary>
        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter;

// IsBulletEquityNo
        public Property_WithoutControl_Boolean IsBulletEquityNo;
        /// <summary>
        /// Registered under the name "IsFixedRateNo", not "FixedRate", so any lookup by name must
        /// use that string.
        /// </summary>
        public Property_WithoutControl_ItemList_Constant FixedRate;
        /// <summary>
        /// Holds four items, each pairing of No and Yes.
        /// </summary>
        public Property_WithoutControl_ItemList_Constant BEFR;

// SCHEDULING - UNADJUSTED
        public Property_WithoutControl_WithoutValue swbEquitySwapDetails_swbScheduleDates;

// EQUITY
        public Property_Grid                                      swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim;
        /// <summary>
        /// Each grid owns a dateAdjustments node whose businessDayConvention is fixed to
        /// NotApplicable.
        /// </summary>
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments_businessDayConvention;

        public Property_Grid                                      swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments_businessDayConvention;

// MONETARY
        public Property_Grid                                      swbEquitySwapDetails_swbScheduleDates_swbFixingDates;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments_businessDayConvention;

        public Property_Grid                                      swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments;
        public Property_WithoutControl_WithoutValue               swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments_businessDayConvention;

        /// <summary>
        /// Relative date for the return leg's final payment. Unlike the interest-leg relative
        /// dates, its periodMultiplier is a string property and it includes a businessCenters node.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate;
        /// <summary>
        /// Spelled with a capital P, unlike the other suffixes; code that refers to this field must
        /// use this exact spelling.
        /// </summary>
        public Property_WithoutControl_String                                returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_period;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dayType;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters;
        public Property_WithoutControl_String returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dateRelativeTo;

        /// <summary>
        /// Typed holders for the three option properties. They are not assigned in this constructor
        /// and stay null after it returns unless other code sets them.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo _BulletEquityNo;
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRate _FixedRate;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR _BEFR;

        /// <summary>
        /// The base call registers this extension as "EQ_SW_SchedulingMethodParameterDriven",
        /// attached to the rule set's scheduling method with the mode text "ParameterDriven".
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven", ruleSet.__EQ_SW_SchedulingMethod, "ParameterDriven")
        {
            // Copies the parent reference, then stores this instance on the parent so the
            // scheduling method can reach the parameter-driven fields. Building a second instance
            // against the same rule set overwrites that link.
            __EQ_SW_SchedulingMethod = ruleSet.__EQ_SW_SchedulingMethod;
            __EQ_SW_SchedulingMethod._ParameterDriven = this;
            // The interest-leg parent nodes are found through the scheduling method's swap. The
            // schedule section further down reads the swap through the base's RuleSet instead.
            __EQ_SW swap = __EQ_SW_SchedulingMethod.__EQ_SW;
            // Typed null locals stand in for absent arguments. Because they have a type, C# can
            // pick one constructor overload where a bare null might match several, and the call
            // site shows which argument is left empty.
            XmlValueExtractor noExtractor = null;
            string noValue = null;
            PropertyXmlAdapter noAdapter = null;

// interestLeg
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swap.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates, "resetFrequency",
                    swap.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_calculationPeriodDatesReference)));

            // periodicDates is inserted as the first child of interestLegPaymentDates. The short
            // local aliases that follow keep the nested adapter calls readable.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swap.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates, "periodicDates")));
            var periodicDates = interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates;

            // calculationStartDate is the first child of periodicDates. calculationEndDate is
            // later placed after it, so startDate must already exist when the end date is built.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, periodicDates, "calculationStartDate")));
            var startDate = interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate;

            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, startDate, "relativeDate")));
            // Parent of the five offset fields below. Each of them is given this parent
            // explicitly, along with the sibling it follows.
            var startRelativeDate = interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate;

            // The start date's relativeDate is built as a zero-day offset. periodMultiplier "0"
            // goes first and period "D" follows it, so the offset reads 0 D from the referenced
            // date.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_periodMultiplier = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_periodMultiplier",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, startRelativeDate, "periodMultiplier", "0", new XmlAttributeDefinition_None(), noExtractor)));
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_period = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_period",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, startRelativeDate, "period", "D", new XmlAttributeDefinition_None(),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_periodMultiplier, noExtractor)));
            // dayType (CurrencyBusiness) and then businessDayConvention (NotApplicable) follow in
            // turn. Each names the property built just before it as its sibling; if that field
            // were not yet assigned, its default null would be passed instead.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dayType = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dayType",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, startRelativeDate, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_period, noExtractor)));
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_businessDayConvention = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, startRelativeDate, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dayType, noExtractor)));
            // dateRelativeTo has no text value. Instead it gets an href attribute set to
            // interestEffectiveDate through XmlAttributeDefinition_Unique, so the offset is
            // counted from that date.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dateRelativeTo = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_dateRelativeTo",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, startRelativeDate, "dateRelativeTo", noValue, new XmlAttributeDefinition_Unique("href", "interestEffectiveDate"),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationStartDate_relativeDate_businessDayConvention, noExtractor)));

            // The end date repeats the start date's layout field for field and is placed after
            // calculationStartDate within periodicDates.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, periodicDates, "calculationEndDate", startDate)));
            var endDate = interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate;

            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, endDate, "relativeDate")));
            var endRelativeDate = interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate;

            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_periodMultiplier = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_periodMultiplier",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, endRelativeDate, "periodMultiplier", "0", new XmlAttributeDefinition_None(), noExtractor)));
            // period, dayType and businessDayConvention take the same defaults as on the start
            // date: D, CurrencyBusiness and NotApplicable.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_period = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_period",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, endRelativeDate, "period", "D", new XmlAttributeDefinition_None(),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_periodMultiplier, noExtractor)));
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dayType = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dayType",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, endRelativeDate, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_period, noExtractor)));
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_businessDayConvention = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, endRelativeDate, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dayType, noExtractor)));
            // Only this href differs from the start date: it points at interestTerminationDate, so
            // the end date is a zero-day offset from termination, as the start is from the
            // effective date.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dateRelativeTo = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_dateRelativeTo",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, endRelativeDate, "dateRelativeTo", noValue, new XmlAttributeDefinition_Unique("href", "interestTerminationDate"),
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationEndDate_relativeDate_businessDayConvention, noExtractor)));

            // Placed after calculationEndDate; no children of the frequency node are built here.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, periodicDates, "calculationPeriodFrequency", endDate)));
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, periodicDates, "calculationPeriodDatesAdjustments",
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency)));
            var adjustments = interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments;

            // businessDayConvention defaults to FOLLOWING and is the first child of the
            // adjustments node; businessCenters is placed after it.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, adjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(), noExtractor)));
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters = new Property_WithoutControl_WithoutValue(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, adjustments, "businessCenters",
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention)));
            // businessCenter is the first child of businessCenters and takes its value from the
            // node text through XmlValueExtractor_NodeValue. Like each string, Boolean and
            // item-list property in this class, it is passed
            // IsValuePropagatedToTradeSetLegs.False.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter = new Property_WithoutControl_String(this,
                "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                    interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters, "businessCenter", new XmlValueExtractor_NodeValue())),
                IsValuePropagatedToTradeSetLegs.False);

// IsBulletEquityNo
            IsBulletEquityNo = new Property_WithoutControl_Boolean(this, "IsBulletEquityNo", noAdapter, IsValuePropagatedToTradeSetLegs.False);
            // Like IsBulletEquityNo above, FixedRate and BEFR get a null adapter, so this class
            // ties none of the three to a node in either XML document. noValue fills the item
            // lists' value argument.
            FixedRate = new Property_WithoutControl_ItemList_Constant(this, "IsFixedRateNo", noAdapter, new string[] { "No", "Yes" }, noValue, IsValuePropagatedToTradeSetLegs.False);
            // Two independent Yes/No choices give 2 × 2 = 4 items, listed with the first choice
            // varying fastest.
            BEFR = new Property_WithoutControl_ItemList_Constant(this, "BEFR", noAdapter, new string[] { "NoNo", "YesNo", "NoYes", "YesYes" }, noValue, IsValuePropagatedToTradeSetLegs.False);

// SCHEDULING - UNADJUSTED
            __EQ_SW ruleSetSwap = RuleSet.__EQ_SW;
            // Dates tab of the swap read through RuleSet; all four grids below are laid out on it.
            var datesTab = ruleSetSwap._tab__Dates;

            // The schedule container is appended as the last child of info_data in the Info
            // document, not the Swbml one, and every grid below is attached under it.
            swbEquitySwapDetails_swbScheduleDates = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, ruleSetSwap.info_data, "swbScheduleDates")));
            var scheduleDates = swbEquitySwapDetails_swbScheduleDates;

// EQUITY
            swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim = new Property_Grid(this, "swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim", "Equity Interim Valuation Dates",
                new GridColumnDescription[] { new GridColumnDescription("unadjustedDate", "Equity Interim Valuation", DataTableColumnDataType.Date, "yyyy-MM-dd", false, true) },
                Adapter(new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Info, scheduleDates, "swbValuationDatesInterim", noValue)),
                new PropertyControlLayout_Absolute(datesTab, 155, 13, 21, 21, 150, 359, 21, 44, 4), false);
            // dateAdjustments is appended under the grid's own element, and its
            // businessDayConvention under that, with the fixed text NotApplicable. The same
            // three-level pattern repeats for each of the four grids.
            swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim, "dateAdjustments")));
            swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim_dateAdjustments, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), noExtractor)));

            // Each grid holds one date column, unadjustedDate, formatted yyyy-MM-dd, and is bound
            // through XmlAdaptingInfo_DataTable to its own element under swbScheduleDates. Of the
            // layout numbers, only the third and seventh differ between the four grids: 21, 184,
            // 347 and 510, a step of 163 each.
            swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates = new Property_Grid(this, "swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates", "Equity Interim Payment Dates",
                new GridColumnDescription[] { new GridColumnDescription("unadjustedDate", "Equity Interim Payment", DataTableColumnDataType.Date, "yyyy-MM-dd", false, true) },
                Adapter(new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Info, scheduleDates, "swbEquityLegPaymentDates", noValue)),
                new PropertyControlLayout_Absolute(datesTab, 155, 13, 184, 21, 150, 359, 184, 44, 4), false);
            swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates, "dateAdjustments")));
            swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates_dateAdjustments, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), noExtractor)));

// MONETARY
            swbEquitySwapDetails_swbScheduleDates_swbFixingDates = new Property_Grid(this, "swbEquitySwapDetails_swbScheduleDates_swbFixingDates", "Monetary Fixing Dates",
                new GridColumnDescription[] { new GridColumnDescription("unadjustedDate", "Monetary Fixing", DataTableColumnDataType.Date, "yyyy-MM-dd", false, true) },
                Adapter(new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Info, scheduleDates, "swbFixingDates", noValue)),
                new PropertyControlLayout_Absolute(datesTab, 155, 13, 347, 21, 150, 359, 347, 44, 4), false);
            // The monetary grids follow the same pattern as the equity ones; only the element
            // names, captions and layout step change.
            swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbFixingDates, "dateAdjustments")));
            swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbFixingDates_dateAdjustments, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), noExtractor)));

            // Last grid; its layout value 510 = 347 + 163 continues the step.
            swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates = new Property_Grid(this, "swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates", "Monetary Payment Dates",
                new GridColumnDescription[] { new GridColumnDescription("unadjustedDate", "Monetary Payment", DataTableColumnDataType.Date, "yyyy-MM-dd", false, true) },
                Adapter(new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Info, scheduleDates, "swbInterestLegPaymentDates", noValue)),
                new PropertyControlLayout_Absolute(datesTab, 155, 13, 510, 21, 150, 359, 510, 44, 4), false);
            swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates, "dateAdjustments")));
            swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates_dateAdjustments, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), noExtractor)));

            // The final payment relativeDate is inserted as the first child of the return leg's
            // paymentDateFinal node, found through the base's RuleSet.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, ruleSetSwap.returnLeg_rateOfReturn_paymentDates_paymentDateFinal, "relativeDate")));
            var finalRelativeDate = returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate;

            // Here periodMultiplier is a string property read from the node text, not a fixed "0",
            // so the offset length is whatever that node holds.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, finalRelativeDate, "periodMultiplier", new XmlValueExtractor_NodeValue())),
                IsValuePropagatedToTradeSetLegs.False);
            // period "D" and dayType "CurrencyBusiness" match the interest-leg offsets.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_period = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_period",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, finalRelativeDate, "period", "D", new XmlAttributeDefinition_None(),
                    returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier, noExtractor)));
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dayType",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, finalRelativeDate, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(),
                    returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_period, noExtractor)));
            // Unlike the interest-leg offsets, businessDayConvention defaults to FOLLOWING. It is
            // followed by businessCenters, whose single businessCenter string is built as its
            // first child.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessDayConvention",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, finalRelativeDate, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(),
                    returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dayType, noExtractor)));
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, finalRelativeDate, "businessCenters",
                    returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessDayConvention)));
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter",
                Adapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters, "businessCenter", new XmlValueExtractor_NodeValue())),
                IsValuePropagatedToTradeSetLegs.False);
            // dateRelativeTo comes after businessCenters, making it the last child in this chain,
            // and gets an href attribute set to finalValuationDate. This overload takes no text
            // value argument.
            returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_dateRelativeTo",
                Adapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, finalRelativeDate, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "finalValuationDate"),
                    returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters, noExtractor)));
        }

        /// <summary>
        /// Wraps a single adapting info in a one-element array, the form PropertyXmlAdapter takes.
        /// Each mapped property in this class is built from exactly one info.
        /// </summary>
        private static PropertyXmlAdapter Adapter(XmlAdaptingInfo info)
        {
            return new PropertyXmlAdapter(new XmlAdaptingInfo[] { info });
        }
    }
}
