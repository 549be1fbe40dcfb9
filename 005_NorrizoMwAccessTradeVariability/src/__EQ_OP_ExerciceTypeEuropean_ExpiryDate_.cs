/*
 * Per-trade instance of the European expiry-date block. It holds typed instances for the
 * unadjusted-date token and the after-expiry time type. It also owns the unadjusted-date variant
 * that the token builds, and both construction and Delete keep that variant in step with the
 * token's value.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ : TypedExtensionInstance
    {
        public __EQ_OP_ExerciceTypeEuropean_ __EQ_OP_ExerciceTypeEuropean_;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate TypedExtension;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension InheritanceToken_of_UnadjustableDateExtension;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate__EquityExpirationTimeType_XmlOnlyAfter EquityExpirationTimeType_XmlOnlyAfter;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ _UnadjustedDate_;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_(__EQ_OP_ExerciceTypeEuropean_ __eq_op_exerciceTypeEuropean)
            : base(__eq_op_exerciceTypeEuropean, __eq_op_exerciceTypeEuropean.RuleSet.__EQ_OP_ExerciceTypeEuropean_ExpiryDate)
        {
            this.__EQ_OP_ExerciceTypeEuropean_ = __eq_op_exerciceTypeEuropean;
            TypedExtension = this.RuleSet.__EQ_OP_ExerciceTypeEuropean_ExpiryDate;
  
            InheritanceToken_of_UnadjustableDateExtension = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension(this);
            EquityExpirationTimeType_XmlOnlyAfter = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate__EquityExpirationTimeType_XmlOnlyAfter(this);

            // The variant for the initial token is built only when the token has a value and no
            // variant exists yet, so a variant that is already there is not built a second time.
            if (InheritanceToken_of_UnadjustableDateExtension.Value != null && this._UnadjustedDate_ == null)
            {
                InheritanceToken_of_UnadjustableDateExtension.SetTypedVariables();
            }
        }

        public override void Delete()
        {
            // The variant has to be removed before the token is deleted, because
            // ResetTypedVariables uses the token's value to find which variant to delete.
            if (InheritanceToken_of_UnadjustableDateExtension.Value != null && this._UnadjustedDate_ != null)
            {
                InheritanceToken_of_UnadjustableDateExtension.ResetTypedVariables(InheritanceToken_of_UnadjustableDateExtension.Value);
            }
        
            InheritanceToken_of_UnadjustableDateExtension.Delete();
            InheritanceToken_of_UnadjustableDateExtension = null;
            EquityExpirationTimeType_XmlOnlyAfter.Delete();
            EquityExpirationTimeType_XmlOnlyAfter = null;
            TypedExtension = null;
            this.__EQ_OP_ExerciceTypeEuropean_ = null;
            base.Delete();
        }
    }

}
