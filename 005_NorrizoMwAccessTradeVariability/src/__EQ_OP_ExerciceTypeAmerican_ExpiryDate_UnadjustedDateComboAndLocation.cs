/*
 * Adds the ComboAndLocation choice under the American expiry UnadjustedDate extension, as a
 * RuleSet-level definition plus a per-document instance. The definition registers itself in the
 * UnadjustedDate definition's _ComboAndLocation slot. It also subscribes to the shared
 * _AdjustableDate_XmlOnly_ComboAndLocation definition with the expiry definition's expirationDate
 * property. The instance builds the matching shared-info instance from that subscription, and
 * Build creates a fresh UnadjustedDate instance before attaching this one to it.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    public class
        __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation : MonoInheritingModeSupplementExtensionOptional {
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate;

        public SharedInfoExtensionSubscribing
            __subscribing__AdjustableDate_XmlOnly_ComboAndLocation;

        /// <summary>
        /// Requires the expiry UnadjustedDate definition to exist first: it is passed to the base
        /// call, and its parent field is followed to expirationDate.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation(
                RuleSet dataStorage)
            : base(
                dataStorage, "EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation",
                dataStorage.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate, "ComboAndLocation") {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate._ComboAndLocation = this;
            // Keyed by this.Code; only the last complement argument, the expirationDate property,
            // is non-null.
            this.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation =
                new SharedInfoExtensionSubscribing(this, this.RuleSet._AdjustableDate_XmlOnly_ComboAndLocation,
                    this.Code,
                    new SharedInfoExtensionSubscribingComplement(null, null, null,
                        this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate
                            .__EQ_OP_ExerciceTypeAmerican_ExpiryDate.expirationDate));
        }
    }


    /// <summary>
    /// Per-document ComboAndLocation instance owning one shared-info instance.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation_ :
            TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_;

        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation
            TypedExtension;

        public _AdjustableDate_XmlOnly_ComboAndLocation_ _AdjustableDate_XmlOnly_ComboAndLocation_;

        public
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation_(
                __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_
                    __eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_)
            : base(__eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_,
                __eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_.RuleSet
                    .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation) {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ =
                __eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_._ComboAndLocation_ = this;
            this.TypedExtension = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation;
            // Reads the subscription from TypedExtension, which is why that field is set on the
            // line above.
            this._AdjustableDate_XmlOnly_ComboAndLocation_ =
                new _AdjustableDate_XmlOnly_ComboAndLocation_(this.DocumentTypeInstance,
                    this.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
                    this.TypedExtension.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation);
        }


        /// <summary>
        /// Deletes the owned shared-info instance while the field still refers to it, then clears
        /// the references.
        /// </summary>
        public override void Delete() {
            this._AdjustableDate_XmlOnly_ComboAndLocation_.Delete();
            this._AdjustableDate_XmlOnly_ComboAndLocation_ = null;
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ = null;
            base.Delete();
        }


        /// <summary>
        /// Each call creates a new UnadjustedDate instance, which its constructor writes into the
        /// parent's _UnadjustedDate_ slot, replacing any earlier value.
        /// </summary>
        public static void Build(
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_ __eq_op_exerciceTypeAmerican_ExpiryDate_) {
            new __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_(__eq_op_exerciceTypeAmerican_ExpiryDate_);
            // Attaches to the instance just written into _UnadjustedDate_; with the two statements
            // swapped, it would get the slot's previous value.
            new
                __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation_(
                    __eq_op_exerciceTypeAmerican_ExpiryDate_._UnadjustedDate_);
        }
    }
}
