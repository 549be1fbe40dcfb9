/*
 * Typed date property instance for the European exercise's unadjusted expiration date read through
 * its absolute XPath. A change during XML loading is copied into ExpiryDate_GuiOnly on the parent
 * exercise-type instance.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean__ExpiryDate_XmlOnlyBefore : TypedPropertyInstance_Date
    {
        public __EQ_OP_ExerciceTypeEuropean_ __EQ_OP_ExerciceTypeEuropean_;

        public __EQ_OP_ExerciceTypeEuropean__ExpiryDate_XmlOnlyBefore(__EQ_OP_ExerciceTypeEuropean_ __eq_op_ExerciceTypeEuropean_)
            : base(__eq_op_ExerciceTypeEuropean_, __eq_op_ExerciceTypeEuropean_.TypedExtension.ExpiryDate_XmlOnlyBefore)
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
            // Reaches the GUI field through the European instance's parent exercise-type link,
            // which must still be set.
            this.__EQ_OP_ExerciceTypeEuropean_.__EQ_OP_ExerciceType_.ExpiryDate_GuiOnly.Value = this.Value;
        }
    }

}
