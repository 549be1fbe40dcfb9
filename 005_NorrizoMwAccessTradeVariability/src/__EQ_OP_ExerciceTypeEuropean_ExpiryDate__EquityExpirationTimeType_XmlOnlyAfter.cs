/*
 * Typed string property instance that ties the European expiry-date instance to the
 * EquityExpirationTimeType_XmlOnlyAfter definition on that owner's TypedExtension. It holds a
 * back-reference to the owner, and Delete clears that reference before the base teardown.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate__EquityExpirationTimeType_XmlOnlyAfter : TypedPropertyInstance_String
    {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __EQ_OP_ExerciceTypeEuropean_ExpiryDate_;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate__EquityExpirationTimeType_XmlOnlyAfter(__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __eq_op_ExerciceTypeEuropean_ExpiryDate_)
            : base(__eq_op_ExerciceTypeEuropean_ExpiryDate_, __eq_op_ExerciceTypeEuropean_ExpiryDate_.TypedExtension.EquityExpirationTimeType_XmlOnlyAfter)
        {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ = __eq_op_ExerciceTypeEuropean_ExpiryDate_;
        }

        public override void Delete()
        {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ = null;
            base.Delete();
        }
    }

}
