/*
 * Describes a Swbml XML fragment with no editing control: an adjustableDate element holding
 * unadjustedDate, followed by dateAdjustments holding a businessDayConvention element whose text
 * is fixed to NotApplicable. Of the four properties, only UnadjustedDate gets a value extractor,
 * and it reads the node's value. Each adapter names an earlier property as its parent or preceding
 * sibling, so the fields have to be created in the order the constructor uses.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    public class _AdjustableDate_XmlOnly_NotApplicable : BaseSharedInfoExtensionExNihilo {
        public Property_WithoutControl_WithoutValue adjustableDate;
        public Property_WithoutControl_Date UnadjustedDate;
        public Property_WithoutControl_WithoutValue dateAdjustments;
        public Property_WithoutControl_WithoutValue businessDayConvention;

        public _AdjustableDate_XmlOnly_NotApplicable(RuleSet ruleSet) : base(ruleSet,
            "AdjustableDate_XmlOnly_NotApplicable") {
            this.adjustableDate = new Property_WithoutControl_WithoutValue(this, "adjustableDate",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, null, "adjustableDate")));
            this.UnadjustedDate = new Property_WithoutControl_Date(this, "UnadjustedDate",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.adjustableDate,
                        "unadjustedDate", new XmlValueExtractor_NodeValue())),
                IsValuePropagatedToTradeSetLegs.False);
            // Positioned after the UnadjustedDate sibling inside adjustableDate, so both of those
            // properties must exist before this line.
            this.dateAdjustments = new Property_WithoutControl_WithoutValue(this, "dateAdjustments",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                    this.adjustableDate, "dateAdjustments",
                    this.UnadjustedDate)));
            // A fixed text is supplied here instead of a value extractor, and no attributes are
            // declared.
            this.businessDayConvention = new Property_WithoutControl_WithoutValue(this,
                "businessDayConvention",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.dateAdjustments,
                        "businessDayConvention", "NotApplicable",
                        new XmlAttributeDefinition_None())));
        }
    }
}
