/*
 * Typed string property instance for the European exercise's time type read through its absolute
 * XPath. When its value changes during XML loading, the value is copied into
 * EquityExpirationTimeType_GuiOnly on the parent exercise-type instance, so the GUI-only field
 * shows what was loaded.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean__EquityExpirationTimeType_XmlOnlyBefore : TypedPropertyInstance_String
    {
        public __EQ_OP_ExerciceTypeEuropean_ __EQ_OP_ExerciceTypeEuropean_;

        public __EQ_OP_ExerciceTypeEuropean__EquityExpirationTimeType_XmlOnlyBefore(__EQ_OP_ExerciceTypeEuropean_ __eq_op_ExerciceTypeEuropean_)
            : base(__eq_op_ExerciceTypeEuropean_, __eq_op_ExerciceTypeEuropean_.TypedExtension.EquityExpirationTimeType_XmlOnlyBefore)
        {
            this.__EQ_OP_ExerciceTypeEuropean_ = __eq_op_ExerciceTypeEuropean_;
        }

        public override void Delete()
        {
            this.__EQ_OP_ExerciceTypeEuropean_ = null;
            base.Delete();
        }

        public override void ValueChanged_WhileLoadingFromXml()
        {
            // Only runs on changes made while loading from XML; later edits to this property are
            // not copied.
            this.__EQ_OP_ExerciceTypeEuropean_.__EQ_OP_ExerciceType_.EquityExpirationTimeType_GuiOnly.Value = this.Value;
        }
    }

}
