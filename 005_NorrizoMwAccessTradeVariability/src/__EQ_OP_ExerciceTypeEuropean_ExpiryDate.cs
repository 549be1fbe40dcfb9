/*
 * Rule-set definition of the expiry-date block that always comes with the European exercise
 * variant; the constructor links it into the variant's _ExpiryDate slot. It declares a valueless
 * expirationDate node, a token that picks the unadjusted-date form, and a time-type string placed
 * after that node.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate : SupplementExtensionAlwaysPresent
    {
        public __EQ_OP_ExerciceTypeEuropean __EQ_OP_ExerciceTypeEuropean;
        public Property_WithoutControl_WithoutValue expirationDate;
        public Property_WithoutControl_ItemList_Constant InheritanceToken_of_UnadjustableDateExtension;
        public Property_WithoutControl_String EquityExpirationTimeType_XmlOnlyAfter;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate _UnadjustedDate;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_ExerciceTypeEuropean_ExpiryDate", dataStorage.__EQ_OP_ExerciceTypeEuropean, "ExpiryDate")
        {
            this.__EQ_OP_ExerciceTypeEuropean = this.RuleSet.__EQ_OP_ExerciceTypeEuropean;
            this.__EQ_OP_ExerciceTypeEuropean._ExpiryDate = this;

            // The expirationDate node is inserted as the first child of the option's ExerciceType
            // XML node.
            expirationDate = new Property_WithoutControl_WithoutValue(this, "expirationDate", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_OP.ExerciceType, "expirationDate")));
            // Only these two tokens are legal; the typed instance's switches throw on any other
            // non-null string.
            InheritanceToken_of_UnadjustableDateExtension = new Property_WithoutControl_ItemList_Constant(this, "InheritanceToken_of_UnadjustableDateExtension", null, new string[] { "NotApplicable", "ComboAndLocation" }, null, IsValuePropagatedToTradeSetLegs.False);
            // Placed after the expirationDate sibling, so that property has to be created first.
            // The value is the node's text.
            EquityExpirationTimeType_XmlOnlyAfter = new Property_WithoutControl_String(this, "EquityExpirationTimeType_XmlOnlyAfter", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_OP.ExerciceType, "equityExpirationTimeType", expirationDate, new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
        }
    }

}
