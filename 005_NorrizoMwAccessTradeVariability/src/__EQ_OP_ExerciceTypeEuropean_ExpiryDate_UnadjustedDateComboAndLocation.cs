/*
 * Adds the ComboAndLocation choice under the European expiry UnadjustedDate extension in two
 * layers: a definition built from the RuleSet, and an instance built per document from its parent
 * instance. The definition registers itself on the UnadjustedDate definition and subscribes to
 * _AdjustableDate_XmlOnly_ComboAndLocation, passing the European expiry definition's
 * expirationDate. The instance creates the shared-info instance for that subscription and removes
 * it first when deleted.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation :
        MonoInheritingModeSupplementExtensionOptional {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate;

        public SharedInfoExtensionSubscribing
            __subscribing__AdjustableDate_XmlOnly_ComboAndLocation;

        /// <summary>
        /// The RuleSet's European UnadjustedDate definition must already exist, since it is handed
        /// to the base call and the body reads expirationDate through its parent field.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation(
                RuleSet dataStorage)
            : base(
                dataStorage, "EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation",
                dataStorage.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate, "ComboAndLocation") {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate = this.RuleSet
                .__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate;
            // Back-reference on the UnadjustedDate definition so it can reach this choice.
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate._ComboAndLocation = this;
            // Subscription keyed by this definition's Code, carrying expirationDate as the
            // complement's only non-null argument.
            this.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation =
                new SharedInfoExtensionSubscribing(this, this.RuleSet._AdjustableDate_XmlOnly_ComboAndLocation,
                    this.Code,
                    new SharedInfoExtensionSubscribingComplement(null, null, null,
                        this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate
                            .__EQ_OP_ExerciceTypeEuropean_ExpiryDate.expirationDate));
        }
    }


    /// <summary>
    /// Per-document instance of the European ComboAndLocation choice.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation_ : TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation
            TypedExtension;

        public _AdjustableDate_XmlOnly_ComboAndLocation_ _AdjustableDate_XmlOnly_ComboAndLocation_;

        public
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation_(
                __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_
                    __eq_op_exerciceTypeEuropean_ExpiryDate_UnadjustedDate_)
            : base(__eq_op_exerciceTypeEuropean_ExpiryDate_UnadjustedDate_,
                __eq_op_exerciceTypeEuropean_ExpiryDate_UnadjustedDate_.RuleSet
                    .__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation) {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ =
                __eq_op_exerciceTypeEuropean_ExpiryDate_UnadjustedDate_;
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_._ComboAndLocation_ = this;
            this.TypedExtension = this.RuleSet
                .__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation;
            // The subscription argument comes from TypedExtension, which is why that field is
            // assigned just before.
            this._AdjustableDate_XmlOnly_ComboAndLocation_ =
                new _AdjustableDate_XmlOnly_ComboAndLocation_(this.DocumentTypeInstance,
                    this.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
                    this.TypedExtension.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation);
        }


        /// <summary>
        /// The owned shared-info instance is deleted before its field is nulled; then this object's
        /// references are cleared and the base cleanup runs.
        /// </summary>
        public override void Delete() {
            this._AdjustableDate_XmlOnly_ComboAndLocation_.Delete();
            this._AdjustableDate_XmlOnly_ComboAndLocation_ = null;
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ = null;
            base.Delete();
        }


        /// <summary>
        /// Creates an UnadjustedDate instance under the given European expiry instance, then the
        /// ComboAndLocation instance beneath it; nothing is returned.
        /// </summary>
        public static void Build(
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __eq_op_exerciceTypeEuropean_ExpiryDate_) {
            new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_(__eq_op_exerciceTypeEuropean_ExpiryDate_);
            // Reads the parent's _UnadjustedDate_ slot only after the UnadjustedDate instance has
            // been created, and attaches this instance to whatever the slot holds.
            new
                __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation_(
                    __eq_op_exerciceTypeEuropean_ExpiryDate_._UnadjustedDate_);
        }
    }
}
