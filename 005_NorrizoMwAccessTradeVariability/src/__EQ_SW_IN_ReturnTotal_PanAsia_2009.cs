/*
 * Defines the dividend fields that this return-total extension adds to an equity swap on an index.
 * Each property is bound through a PropertyXmlAdapter to a position in the Swbml trade document.
 * Hidden properties build the dividendPaymentDate skeleton and the dividendValuationDates
 * container. Three visible properties hold what the user edits: an integer offset, a
 * special-dividends check box and a choice of valuation-date form. Many adapters and layouts refer
 * to properties created earlier in the constructor, so those references set the construction
 * order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009
        : ChildBaseSharedInfoExtension
    {
        /// <summary>
        /// The dividendPaymentDate element, created as the first child of the return leg's
        /// dividendConditions node from the return-total extension.
        /// </summary>
        public Property_WithoutControl_WithoutValue dividendConditions_dividendPaymentDate;
        public Property_WithoutControl_WithoutValue dividendConditions_dividendPaymentDate_dividendDateReference;
        public Property_WithoutControl_WithoutValue dividendConditions_dividendPaymentDate_paymentDateOffset;
        /// <summary>
        /// The only value the user enters under dividendPaymentDate. It holds the number of periods
        /// in the payment offset.
        /// </summary>
        public Property_TextEdit_Integer dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
        public Property_WithoutControl_WithoutValue dividendConditions_dividendPaymentDate_paymentDateOffset_period;
        public Property_WithoutControl_WithoutValue dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;

        public Property_CheckBox dividendConditions_specialDividends;

        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_dividendValuationDates;
        /// <summary>
        /// Stores which child element is written under dividendValuationDates. Each item is an
        /// element name, not a display label.
        /// </summary>
        public Property_ComboBox_WithDisplayedItems_Constant dividendValuationDates_TOKEN;
        
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates _DividendValuationDates;

        /// <summary>
        /// Each adapter takes earlier properties as its parent or preceding sibling. Keep this
        /// assignment order, because a property referenced before it is assigned would be passed as
        /// null.
        /// </summary>
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009(RuleSet ruleSet)
        : base(ruleSet, "EQ_SW_IN_ReturnTotal_PanAsia_2009", ruleSet.__EQ_SW_IN, "ReturnTotal_PanAsia_2009")
        {
            dividendConditions_dividendPaymentDate = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate") }));

            // Writes the fixed text "DividendValuationDate" with no attributes and no value
            // extractor.
            dividendConditions_dividendPaymentDate_dividendDateReference = new Property_WithoutControl_WithoutValue(this, "dividendDateReference"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, dividendConditions_dividendPaymentDate, "dividendDateReference", "DividendValuationDate", new XmlAttributeDefinition_None(), (XmlValueExtractor)null) }));

            // Placed after dividendDateReference and given a unique id attribute
            // "dividendPaymentDate". The periodMultiplier, period and dayType children are then
            // hung under this node.
            dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, dividendConditions_dividendPaymentDate, "paymentDateOffset", new XmlAttributeDefinition_Unique("id", "dividendPaymentDate"), dividendConditions_dividendPaymentDate_dividendDateReference, (XmlValueExtractor)null) }));

            // Created as the first child of paymentDateOffset, and its value is read back from the
            // node text. Its control is anchored top-left on the Dividends tab of the equity-swap
            // rule set.
            dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier", "Cur.Bus.Days aft. Div.Val.Dat."
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, dividendConditions_dividendPaymentDate_paymentDateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue()) })
            , new PropertyControlLayout_TopLeft(RuleSet.__EQ_SW._tab__Dividends)
            , IsValuePropagatedToTradeSetLegs.False);

            // period holds the constant "D" and follows periodMultiplier. dayType follows it with
            // "CurrencyBusiness", so the child order is multiplier, period, dayType.
            dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, dividendConditions_dividendPaymentDate_paymentDateOffset, "period", "D", new XmlAttributeDefinition_None(), dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier, (XmlValueExtractor)null) }));

            dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_dayType"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), dividendConditions_dividendPaymentDate_paymentDateOffset_period, (XmlValueExtractor)null) }));

            // Written under dividendConditions after dividendPaymentDate. In the GUI it sits
            // directly below the offset field.
            dividendConditions_specialDividends = new Property_CheckBox(this, "dividendConditions_specialDividends", "Special Dividends"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "specialDividends", dividendConditions_dividendPaymentDate, new XmlValueExtractor_NodeValue()) })
            , new PropertyControlLayout_RelativeToUp(dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier), IsValuePropagatedToTradeSetLegs.False);

            // The container is placed among the siblings under valuationRules, and the null list
            // is passed as those siblings.
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_dividendValuationDates = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_dividendValuationDates"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules, "dividendValuationDates", (IPropertyIdentifying[])null) }));

            // "{#}" leaves the element name to the chosen value. On reading, the node name is
            // matched against the three codes. The codes pair by position with the labels, so
            // choosing "Frequency" writes a periodicDates element. A new trade starts with
            // relativeDateSequence.
            dividendValuationDates_TOKEN = new Property_ComboBox_WithDisplayedItems_Constant(this, "dividendValuationDates_TOKEN", "Dividend Valuation Dates"
            , new PropertyXmlAdapter(new XmlAdaptingInfo[] { new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_dividendValuationDates, "{#}", new XmlValueExtractor_NodeName(new string[] { "relativeDateSequence", "periodicDates", "adjustableDates" }, new bool[3])) })
            , new PropertyControlLayout_RelativeToUp(dividendConditions_specialDividends)
            , new string[] { "relativeDateSequence", "periodicDates", "adjustableDates" }
            , new string[] { "Valuation Offset", "Frequency", "Custom Dates" }, "relativeDateSequence", IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
