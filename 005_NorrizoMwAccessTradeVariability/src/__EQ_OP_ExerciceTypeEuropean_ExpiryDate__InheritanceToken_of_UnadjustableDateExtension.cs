/*
 * Constant item-list property that chooses the unadjusted-date variant under a European expiry
 * date. InitializeValue gives NotApplicable for a share and ComboAndLocation otherwise, using the
 * root option instance. SetTypedVariables builds the variant for the current Value, and
 * ResetTypedVariables deletes the variant named by an explicit token. A null token is a no-op in
 * both, and an unknown string throws. Together they let the owner swap variants by resetting the
 * old token and then setting the new one.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __EQ_OP_ExerciceTypeEuropean_ExpiryDate_;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension(__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __eq_op_ExerciceTypeEuropean_ExpiryDate_)
            : base(__eq_op_ExerciceTypeEuropean_ExpiryDate_, __eq_op_ExerciceTypeEuropean_ExpiryDate_.TypedExtension.InheritanceToken_of_UnadjustableDateExtension)
        {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ = __eq_op_ExerciceTypeEuropean_ExpiryDate_;
        }

        public override void Delete()
        {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ = null;
            base.Delete();
        }

        public override void ResetTypedVariables(string inheritanceToken)
        {
            // Example: switching from NotApplicable to ComboAndLocation means calling
            // ResetTypedVariables("NotApplicable") to delete the old variant, then
            // SetTypedVariables to build the new one.
            switch (inheritanceToken)
            {
                case "NotApplicable":
                    this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_._UnadjustedDate_._NotApplicable_.Delete();
                    break;
                case "ComboAndLocation":
                    this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_._UnadjustedDate_._ComboAndLocation_.Delete();
                    break;
                case null:
                    break;
                default:
                    throw new Exception("Unexpected InheritanceToken_of_UnadjustableDateExtension = '" + inheritanceToken + "'.");
            }
        }

        public override void SetTypedVariables()
        {
            // The owner is passed to Build, and the built variant is later found through the
            // owner's _UnadjustedDate_ when it is reset.
            switch (this.Value)
            {
                case "NotApplicable":
                    __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable_.Build(this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_);
                    break;
                case "ComboAndLocation":
                    __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation_.Build(this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_);
                    break;
                case null:
                    break;
                default:
                    throw new Exception("Unexpected InheritanceToken_of_UnadjustableDateExtension = '" + this.Value + "'.");
            }
        }

        public override void InitializeValue()
        {
            // The chain runs from the expiry date up through the European exercise and exercise
            // type to the root option instance, whose TrueForShare__OR__FalseForIndex() decides
            // the default.
            if (__EQ_OP_ExerciceTypeEuropean_ExpiryDate_.__EQ_OP_ExerciceTypeEuropean_.__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
            {
                this.Value = "NotApplicable";
            }
            else
            {
                this.Value = "ComboAndLocation";
            }
        }

        public override void InitializeValueWhileLoading()
        {
            // During loading the token is not taken from the XML; it gets the same computed
            // default.
            this.InitializeValue();
        }
    }

}
