
/*
 * Builds the optional SWBML supplement that applies when the parameter-driven scheduling method's
 * IsBulletEquityNo value holds. The constructor links the supplement into
 * __EQ_SW_SchedulingMethodParameterDriven and then builds a chain of properties. Each property
 * wraps a PropertyXmlAdapter that names an element and the already-built property it sits under or
 * follows. Two subtrees result: the periodicDates block of interim valuation dates, anchored on
 * valuationDates of __EQ_SW._BulletEquity._No, and the relativeDates block of interim payment
 * dates, anchored on that supplement's paymentDatesInterim. Most elements carry fixed text; only
 * the periodicity combo box has a control, and a few string properties read node values through
 * extractors.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// All state is in public fields that the constructor assigns once, so other rule-set code
    /// reads these fields instead of building the properties again.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo : BaseSupplementExtensionOptional
    {
        /// <summary>
        /// Parent scheduling-method supplement. The constructor sets it and also stores this
        /// instance on the parent's _BulletEquityNo, so the two objects reference each other.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven;
    
        /// <summary>
        /// Interim valuation periodicDates tree. Every field in this group except the Periodicity
        /// combo box is a control-less property, so these fields only shape the SWBML output.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_periodMultiplier;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_period;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dayType;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dateRelativeTo;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_periodMultiplier;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_period;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dayType;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dateRelativeTo;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency;
        /// <summary>
        /// This is the only field in the class with a UI control, and it is built without an XML
        /// adapter of its own.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Constant returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity;
        /// <summary>
        /// The string properties have no fixed text; their adapters carry an
        /// XmlValueExtractor_NodeValue instead.
        /// </summary>
        public Property_WithoutControl_String returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier;
        public Property_WithoutControl_String returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention;
    
        /// <summary>
        /// Interim payment relativeDates tree, anchored on paymentDatesInterim rather than on
        /// anything in the valuation tree above.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates;
        /// <summary>
        /// The valuation relativeDate multipliers are control-less properties fixed at "0", but
        /// this multiplier is a string property with a node-value extractor and no fixed text.
        /// </summary>
        public Property_WithoutControl_String returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_period;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dayType;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters;
        public Property_WithoutControl_String returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_BusinessCenter;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dateRelativeTo;
        
        /// <summary>
        /// Preconditions: ruleSet.__EQ_SW_SchedulingMethodParameterDriven and the
        /// __EQ_SW._BulletEquity._No object reached through it must already exist. Both are
        /// dereferenced here with no null check, so a missing one throws NullReferenceException
        /// before any property is built.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo", ruleSet.__EQ_SW_SchedulingMethodParameterDriven, "BulletEquityNo", ruleSet.__EQ_SW_SchedulingMethodParameterDriven.IsBulletEquityNo)
        {
            // Assigned first because the back-link and the _No lookup just below both go through
            // this field.
            this.__EQ_SW_SchedulingMethodParameterDriven = ruleSet.__EQ_SW_SchedulingMethodParameterDriven;
            // Back-link on the parent. Constructing another instance later overwrites this slot,
            // so the parent refers to the last one built.
            this.__EQ_SW_SchedulingMethodParameterDriven._BulletEquityNo = this;
            // Anchor taken from a different branch of the rule set. Its valuationDates and
            // paymentDatesInterim properties become the parents of the two subtrees built below.
            var _BulletEquityNo = this.__EQ_SW_SchedulingMethodParameterDriven.__EQ_SW_SchedulingMethod.__EQ_SW._BulletEquity._No;
            // Statement order matters. Each adapter receives earlier fields as its parent or
            // preceding sibling, and a C# field is null until assigned, so moving a statement
            // above the field it references would pass null instead.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, _BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates, "periodicDates")));
            // calculationStartDate is inserted first under periodicDates. The later siblings (end
            // date, frequency, adjustments) are each chained after the one before, so this element
            // heads the block.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates, "calculationStartDate")));
            // relativeDate holds no text itself; it is only the parent of the five fixed elements
            // that follow.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate, "relativeDate")));
            // The relativeDate children form a fixed chain: periodMultiplier first, then period
            // after it, dayType after period, businessDayConvention after dayType, and
            // dateRelativeTo last. Traced through the constants, the start date is an offset of 0
            // "D" in ExchangeBusiness days with businessDayConvention NotApplicable.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_periodMultiplier = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_periodMultiplier", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate, "periodMultiplier", "0")));
            // For AfterSibling the parent argument stays relativeDate, and the final argument
            // names the sibling this element follows; here that sibling is periodMultiplier.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_period = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_period", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate, "period", "D", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_periodMultiplier)));
            // dayType is placed after period and fixed to ExchangeBusiness. The payment
            // relativeDates below use CurrencyBusiness instead.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dayType", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate, "dayType", "ExchangeBusiness", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_period)));
            // NotApplicable is the convention on both valuation relativeDates, while the payment
            // block uses FOLLOWING.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_businessDayConvention", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate, "businessDayConvention", "NotApplicable", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dayType)));
            // The start date is tied to the element whose unique href id is equityEffectiveDate.
            // The end date below points to finalValuationDate.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_dateRelativeTo", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_relativeDate, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "equityEffectiveDate"), this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate_businessDayConvention)));
            // calculationEndDate is placed after calculationStartDate within periodicDates. It
            // repeats the start date's defaults but for its anchor: the end date is the final
            // valuation date plus zero days.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates, "calculationEndDate", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationStartDate)));
            // This mirrors the start date's relativeDate chain with the same constants: 0, "D",
            // ExchangeBusiness, NotApplicable. A change to these defaults has to be made in both
            // chains to keep them matching.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate, "relativeDate")));
            // Inserted first under the end date's relativeDate, so the chain that follows keeps
            // the same element order as the start date.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_periodMultiplier = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_periodMultiplier", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate, "periodMultiplier", "0")));
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_period = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_period", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate, "period", "D", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_periodMultiplier)));
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dayType", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate, "dayType", "ExchangeBusiness", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_period)));
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_businessDayConvention", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate, "businessDayConvention", "NotApplicable", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dayType)));
            // Uses the same href mechanism as the start date. The link is carried by an attribute
            // built with XmlAttributeDefinition_Unique, not by element text.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_dateRelativeTo", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_relativeDate, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "finalValuationDate"), this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate_businessDayConvention)));
            // Frequency follows calculationEndDate, so periodicDates ends up ordered start, end,
            // frequency, adjustments.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates, "calculationPeriodFrequency", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationEndDate)));
            // Combo labelled "Equity Leg Periodicity", positioned relative to
            // __EQ_SW.returnLeg_return_ReturnType, which must already be built. It offers seven
            // items with default "1m" and is not propagated to trade set legs. Turning sorting off
            // keeps the listed shortest-to-longest order; an alphabetical sort would show "1d",
            // "1m", "1w", "1y", "2w", "3m", "6m".
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity", "Equity Leg Periodicity", null, new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.returnLeg_return_ReturnType), new[] { "1d", "1w", "2w", "1m", "3m", "6m", "1y" }, "1m", IsValuePropagatedToTradeSetLegs.False) { AreTheDisplayedItemsSorted = false };
            // The frequency's periodMultiplier and period get no fixed text in this constructor.
            // Each adapter carries a node-value extractor, and both properties are marked as not
            // propagated to trade set legs.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier", new PropertyXmlAdapter(
                 new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency, "periodMultiplier", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
            // period is chained after the periodMultiplier property, so the frequency element
            // always holds the multiplier first and the period second.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period", new PropertyXmlAdapter(
                 new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency, "period", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier, new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
            // The adjustments element comes last in periodicDates and holds a single
            // businessDayConvention fixed to FOLLOWING.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates, "calculationPeriodDatesAdjustments", this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency)));
            // This is the valuation block's only FOLLOWING convention. The relativeDate
            // conventions above stay NotApplicable.
            this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments_businessDayConvention", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodDatesAdjustments, "businessDayConvention", "FOLLOWING")));
            // relativeDates is inserted first under paymentDatesInterim of the _No anchor, not
            // under any element built earlier in this constructor.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, _BulletEquityNo.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim, "relativeDates")));
            // This string property heads the relativeDates chain, so every fixed element below is
            // positioned after it.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier", new PropertyXmlAdapter(
                 new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates, "periodMultiplier", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
            // period is fixed to "D" and follows the extracted periodMultiplier, so the payment
            // offset is counted in days whatever multiplier is read.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_period = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_period", new PropertyXmlAdapter(
                 new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates, "period", "D", this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier)));
            // CurrencyBusiness day type distinguishes the payment offset from the ExchangeBusiness
            // counting used on the valuation dates.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dayType", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates, "dayType", "CurrencyBusiness", this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_period)));
            // FOLLOWING here, in contrast to NotApplicable on the valuation relativeDates.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessDayConvention", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates, "businessDayConvention", "FOLLOWING", this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dayType)));
            // businessCenters appears only in the payment chain. It has no text of its own, and
            // its one businessCenter child is a value-extracting string property like the
            // multiplier.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates, "businessCenters", this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessDayConvention)));
            // businessCenter is inserted first inside businessCenters, so it is that container's
            // only child in this file.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_BusinessCenter = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_BusinessCenter", new PropertyXmlAdapter(
                 new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters, "businessCenter", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
            // Last in the chain, after businessCenters, giving the order periodMultiplier, period,
            // dayType, businessDayConvention, businessCenters, dateRelativeTo. Its href links the
            // payment dates to interimValuationDate.
            this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_dateRelativeTo", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "interimValuationDate"), this.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters)));
        }
    }
}
