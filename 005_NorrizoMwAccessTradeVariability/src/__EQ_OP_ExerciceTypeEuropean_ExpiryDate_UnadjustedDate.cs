// The European expiry date's unadjusted-date supplement and its NotApplicable mode, the twins
// of the American ones (__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate.cs); the
// ComboAndLocation mode and the NotApplicable instance have their own files.
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    /// <summary>
    /// Optional supplement that groups the unadjusted-date modes for the European expiry date. The
    /// NotApplicable and ComboAndLocation definitions store themselves in _NotApplicable and
    /// _ComboAndLocation when they are built. Each field stays null until its definition is
    /// constructed.
    /// </summary>
    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate : BaseSupplementExtensionOptional {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate __EQ_OP_ExerciceTypeEuropean_ExpiryDate;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable
            _NotApplicable;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation
            _ComboAndLocation;

        /// <summary>
        /// The parent's InheritanceToken_of_UnadjustableDateExtension is passed through, which ties
        /// this supplement to the parent's inheritance rules.
        /// __EQ_OP_ExerciceTypeEuropean_ExpiryDate must exist on the RuleSet before this runs.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate(
                RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate",
                  dataStorage.__EQ_OP_ExerciceTypeEuropean_ExpiryDate, "UnadjustedDate",
                  dataStorage.__EQ_OP_ExerciceTypeEuropean_ExpiryDate.InheritanceToken_of_UnadjustableDateExtension) {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate = this.RuleSet
                .__EQ_OP_ExerciceTypeEuropean_ExpiryDate;
            // The back-pointer lets the expiry rule reach this supplement. Mode definitions later
            // read it through RuleSet.
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate._UnadjustedDate = this;
        }
    }


    /// <summary>
    /// Per-trade instance of the European expiry UnadjustedDate supplement. It owns no shared child
    /// of its own, and its mode instances register themselves in _NotApplicable_ or
    /// _ComboAndLocation_.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ : TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __EQ_OP_ExerciceTypeEuropean_ExpiryDate_;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate TypedExtension;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable_
            _NotApplicable_;

        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation_
            _ComboAndLocation_;

        public
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_(
                __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __eq_op_exerciceTypeEuropean_ExpiryDate_)
            : base(__eq_op_exerciceTypeEuropean_ExpiryDate_,
                  __eq_op_exerciceTypeEuropean_ExpiryDate_.RuleSet
                      .__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate) {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ =
                __eq_op_exerciceTypeEuropean_ExpiryDate_;
            // Build methods read this field right after this constructor returns, to attach the
            // mode instance.
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_._UnadjustedDate_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate;
        }


        /// <summary>
        /// Only the references are dropped before the base cleanup. No child is deleted here.
        /// </summary>
        public override void Delete() {
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ = null;
            base.Delete();
        }
    }


    /// <summary>
    /// "NotApplicable" mode for the European expiry unadjusted date. The
    /// European_ExpiryDate_UnadjustedDate definition must already be on the RuleSet, because the
    /// base constructor reads it.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable : MonoInheritingModeSupplementExtensionOptional {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate;

        public SharedInfoExtensionSubscribing
            __subscribing__AdjustableDate_XmlOnly_NotApplicable;

        public
            __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable(
                RuleSet dataStorage)
            : base(
                dataStorage, "EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable",
                dataStorage.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate, "NotApplicable") {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate = this.RuleSet
                .__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate;
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate._NotApplicable = this;
            // This subscribes to the shared NotApplicable adjustable date. The expirationDate
            // complement selects which trade date the XML fragment describes.
            this.__subscribing__AdjustableDate_XmlOnly_NotApplicable =
                new SharedInfoExtensionSubscribing(this, this.RuleSet._AdjustableDate_XmlOnly_NotApplicable,
                    this.Code,
                    new SharedInfoExtensionSubscribingComplement(null, null, null,
                        this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate
                            .__EQ_OP_ExerciceTypeEuropean_ExpiryDate.expirationDate));
        }
    }


    /// <summary>
    /// Per-trade instance of the European expiry NotApplicable mode.
    /// </summary>
}
