/*
 * Rule-set definition of the European exercise variant under the option's exercise type; the
 * constructor registers it in the parent's _European slot. The two XmlOnlyBefore properties read
 * the unadjusted expiration date and the expiration time type from fixed absolute XPaths in the
 * SWBML document. Neither value is propagated to trade-set legs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean : MonoInheritingModeSupplementExtensionOptional
    {
        public __EQ_OP_ExerciceType __EQ_OP_ExerciceType;
        public Property_WithoutControl_Date ExpiryDate_XmlOnlyBefore;
        public Property_WithoutControl_String EquityExpirationTimeType_XmlOnlyBefore;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate _ExpiryDate;

        public __EQ_OP_ExerciceTypeEuropean(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_ExerciceTypeEuropean", dataStorage.__EQ_OP_ExerciceType, "European")
        {
            this.__EQ_OP_ExerciceType = this.RuleSet.__EQ_OP_ExerciceType;
            this.__EQ_OP_ExerciceType._European = this;

            // The absolute path goes through
            // equityEuropeanExercise/expirationDate/adjustableDate/unadjustedDate, so it only
            // matches documents laid out that way.
            ExpiryDate_XmlOnlyBefore = new Property_WithoutControl_Date(this, "ExpiryDate_XmlOnlyBefore", new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/equityExercise/equityEuropeanExercise/expirationDate/adjustableDate/unadjustedDate", true)), IsValuePropagatedToTradeSetLegs.False);
            EquityExpirationTimeType_XmlOnlyBefore = new Property_WithoutControl_String(this, "EquityExpirationTimeType_XmlOnlyBefore", new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/equityExercise/equityEuropeanExercise/equityExpirationTimeType", true)), IsValuePropagatedToTradeSetLegs.False);
        }
    }

}
