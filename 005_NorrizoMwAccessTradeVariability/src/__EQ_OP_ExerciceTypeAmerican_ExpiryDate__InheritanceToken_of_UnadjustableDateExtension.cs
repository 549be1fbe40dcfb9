/*
 * Constant item-list property that picks which unadjusted-date variant sits under an American
 * expiry date: NotApplicable or ComboAndLocation. InitializeValue sets the default from the
 * share-or-index test on the root option instance. SetTypedVariables builds the variant that
 * matches the current Value. ResetTypedVariables deletes the variant named by the token it is
 * given, so a change of value resets the old token and then sets the new one. A null token does
 * nothing in either direction, and any other string throws.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeAmerican_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_ __EQ_OP_ExerciceTypeAmerican_ExpiryDate_;

        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension(__EQ_OP_ExerciceTypeAmerican_ExpiryDate_ __eq_op_ExerciceTypeAmerican_ExpiryDate_)
            : base(__eq_op_ExerciceTypeAmerican_ExpiryDate_, __eq_op_ExerciceTypeAmerican_ExpiryDate_.TypedExtension.InheritanceToken_of_UnadjustableDateExtension)
        {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_ = __eq_op_ExerciceTypeAmerican_ExpiryDate_;
        }

        public override void Delete()
        {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_ = null;
            base.Delete();
        }

        public override void ResetTypedVariables(string inheritanceToken)
        {
            // The token passed in, not the current Value, decides what is deleted, so the old
            // variant can still be removed after Value has moved on.
            switch (inheritanceToken)
            {
                case "NotApplicable":
                    this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_._UnadjustedDate_._NotApplicable_.Delete();
                    break;
                case "ComboAndLocation":
                    this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_._UnadjustedDate_._ComboAndLocation_.Delete();
                    break;
                case null:
                    break;
                default:
                    throw new Exception("Unexpected InheritanceToken_of_UnadjustableDateExtension = '" + inheritanceToken + "'.");
            }
        }

        public override void SetTypedVariables()
        {
            // Build gets the expiry-date owner rather than this property; ResetTypedVariables
            // later reaches the result through the owner's _UnadjustedDate_.
            switch (this.Value)
            {
                case "NotApplicable":
                    __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable_.Build(this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_);
                    break;
                case "ComboAndLocation":
                    __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation_.Build(this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_);
                    break;
                case null:
                    break;
                default:
                    throw new Exception("Unexpected InheritanceToken_of_UnadjustableDateExtension = '" + this.Value + "'.");
            }
        }

        public override void InitializeValue()
        {
            // Walks up from expiry date through American exercise and exercise type to the root
            // option instance. When TrueForShare__OR__FalseForIndex() returns true the default is
            // NotApplicable, otherwise ComboAndLocation.
            if (__EQ_OP_ExerciceTypeAmerican_ExpiryDate_.__EQ_OP_ExerciceTypeAmerican_.__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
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
            // Loading uses the same share-or-index default as a fresh instance.
            this.InitializeValue();
        }
    }

}
