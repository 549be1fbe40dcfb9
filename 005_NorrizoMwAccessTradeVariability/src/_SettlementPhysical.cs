/*
 * Declares the rule-set extension for a physical settlement under the option settlement type. It
 * builds the Swbml node chain settlementDate, relativeDate, periodMultiplier, period, dayType,
 * businessDayConvention and dateRelativeTo. Only the settlement currency and the days-to-settle
 * count carry values. Most adapters are given an earlier property as their anchor, so the
 * constructor's assignments form one ordered chain, and the extension finally subscribes to the
 * shared _Settlement_ info under the "Physical" key with the currency property.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class _SettlementPhysical : ChildBaseSharedInfoExtension
    {
        public Property_WithoutControl_String SettlementCurrency;
        public Property_WithoutControl_WithoutValue settlementDate;
        public Property_WithoutControl_WithoutValue relativeDate;
        public Property_TextEdit_Integer PeriodMultiplier;
        public Property_WithoutControl_WithoutValue period;
        public Property_WithoutControl_WithoutValue dayType;
        public Property_WithoutControl_WithoutValue businessDayConvention;
        public Property_WithoutControl_WithoutValue dateRelativeTo;
        public SharedInfoExtensionSubscribing __subscribing__Settlement_;

        /// <summary>
        /// Typed view of CommonParentExtension; the cast throws InvalidCastException if the parent
        /// extension is of another type. The constructor reads it, so it relies on the base
        /// constructor having set the parent first.
        /// </summary>
        public __EQ_OP_SettlementType __EQ_OP_SettlementType
        {
            get
            {
                return (__EQ_OP_SettlementType)CommonParentExtension;
            }
        }
        public _SettlementPhysical(RuleSet dataStorage)
            : base(dataStorage, "SettlementPhysical", dataStorage.__EQ_OP_SettlementType, "_SettlementPhysical_")
        {
            SettlementCurrency = new Property_WithoutControl_String(this, "SettlementCurrency", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, __EQ_OP_SettlementType.__EQ_OP.equityExercise, "settlementCurrency", null, new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
            // Fields are null until assigned, so each property must be created before any later
            // adapter that names it as an anchor; moving settlementDate below relativeDate would
            // hand null to the relativeDate adapter.
            settlementDate = new Property_WithoutControl_WithoutValue(this, "settlementDate", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_OP.equityExercise, "settlementDate", RuleSet.__EQ_OP.EquityValuation)));
            relativeDate = new Property_WithoutControl_WithoutValue(this, "relativeDate", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, settlementDate, "relativeDate")));
            // PeriodMultiplier is the one property here with an edit control, labelled "N. of Days
            // to Settl.", and its value is extracted from the node text.
            PeriodMultiplier = new Property_TextEdit_Integer(this, "PeriodMultiplier", "N. of Days to Settl.", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, relativeDate, "periodMultiplier", (XmlValueExtractor)new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
            // period, dayType and businessDayConvention carry the fixed texts "D",
            // "CurrencyBusiness" and "NotApplicable", and each is passed the property created just
            // before it, PeriodMultiplier first.
            period = new Property_WithoutControl_WithoutValue(this, "period", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, relativeDate, "period", "D", new XmlAttributeDefinition_None(), PeriodMultiplier, null)));
            dayType = new Property_WithoutControl_WithoutValue(this, "dayType", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, relativeDate, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), period, (XmlValueExtractor)null)));
            businessDayConvention = new Property_WithoutControl_WithoutValue(this, "businessDayConvention", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, relativeDate, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), dayType, null)));
            // dateRelativeTo gets no fixed text but a unique href attribute definition with the
            // value valuationDate, anchored after businessDayConvention.
            dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "dateRelativeTo", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, relativeDate, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "valuationDate"), businessDayConvention, null)));
            // Subscribes under the "Physical" key with an empty string array, equityExercise as
            // node and SettlementCurrency as the subscribed property.
            __subscribing__Settlement_ = new SharedInfoExtensionSubscribing(this, RuleSet._Settlement_, "Physical", new SharedInfoExtensionSubscribingComplement(new string[] { }, null, null, __EQ_OP_SettlementType.__EQ_OP.equityExercise, SettlementCurrency, null));
        }
    }
}
