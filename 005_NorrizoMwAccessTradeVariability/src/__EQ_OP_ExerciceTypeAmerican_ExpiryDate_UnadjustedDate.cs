/*
 * Wires an UnadjustedDate extension and its NotApplicable choice under the American expiry-date
 * extension. Each has a RuleSet-level definition and a per-document instance whose name ends in an
 * underscore. Constructors record their parent and register themselves in a slot on it. The
 * NotApplicable definition subscribes to the shared _AdjustableDate_XmlOnly_NotApplicable
 * definition using the expiry definition's expirationDate property, and Build creates the two
 * instances in the order those slots require.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    /// <summary>
    /// RuleSet-level definition for UnadjustedDate under the expiry-date definition.
    /// </summary>
    public class __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate : BaseSupplementExtensionOptional {
        /// <summary>
        /// Set from the RuleSet in the constructor; the NotApplicable and ComboAndLocation
        /// definitions read expirationDate through it.
        /// </summary>
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate __EQ_OP_ExerciceTypeAmerican_ExpiryDate;

        /// <summary>
        /// Both choice slots are assigned by the choice definitions' own constructors.
        /// </summary>
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable
            _NotApplicable;

        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation
            _ComboAndLocation;

        /// <summary>
        /// Evaluating the base arguments reads InheritanceToken_of_UnadjustableDateExtension from
        /// the RuleSet's expiry definition, which therefore has to be constructed earlier.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate(
                RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate",
                  dataStorage.__EQ_OP_ExerciceTypeAmerican_ExpiryDate, "UnadjustedDate",
                  dataStorage.__EQ_OP_ExerciceTypeAmerican_ExpiryDate.InheritanceToken_of_UnadjustableDateExtension) {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_ExpiryDate;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate._UnadjustedDate = this;
        }
    }


    /// <summary>
    /// Per-document UnadjustedDate instance attached to an expiry-date instance.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ : TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_ __EQ_OP_ExerciceTypeAmerican_ExpiryDate_;
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate TypedExtension;

        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable_
            _NotApplicable_;

        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation_
            _ComboAndLocation_;

        public
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_(
                __EQ_OP_ExerciceTypeAmerican_ExpiryDate_ __eq_op_exerciceTypeAmerican_ExpiryDate_)
            : base(__eq_op_exerciceTypeAmerican_ExpiryDate_,
                  __eq_op_exerciceTypeAmerican_ExpiryDate_.RuleSet
                      .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate) {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_ =
                __eq_op_exerciceTypeAmerican_ExpiryDate_;
            // The Build methods for NotApplicable and ComboAndLocation read the parent's
            // _UnadjustedDate_ right after constructing this class, relying on this assignment.
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_._UnadjustedDate_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate;
        }


        /// <summary>
        /// Releases the definition and parent references before the base cleanup.
        /// </summary>
        public override void Delete() {
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_ = null;
            base.Delete();
        }
    }


    /// <summary>
    /// NotApplicable choice for the expiry UnadjustedDate definition, registered in that
    /// definition's _NotApplicable slot.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable : MonoInheritingModeSupplementExtensionOptional {
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate;

        public SharedInfoExtensionSubscribing
            __subscribing__AdjustableDate_XmlOnly_NotApplicable;

        /// <summary>
        /// The UnadjustedDate definition must be built before this one. The base call passes it
        /// from the RuleSet, and the body follows its parent field to expirationDate.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable(
                RuleSet dataStorage)
            : base(
                dataStorage, "EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable",
                dataStorage.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate, "NotApplicable") {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate._NotApplicable = this;
            // The subscription uses this definition's Code and hands the expiry definition's
            // expirationDate property to the complement as its one non-null argument.
            this.__subscribing__AdjustableDate_XmlOnly_NotApplicable =
                new SharedInfoExtensionSubscribing(this, this.RuleSet._AdjustableDate_XmlOnly_NotApplicable,
                    this.Code,
                    new SharedInfoExtensionSubscribingComplement(null, null, null,
                        this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate
                            .__EQ_OP_ExerciceTypeAmerican_ExpiryDate.expirationDate));
        }
    }


    /// <summary>
    /// Per-document NotApplicable instance, owning a shared-info instance derived from the
    /// definition's subscription.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable_ : TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_;

        public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable
            TypedExtension;

        /// <summary>
        /// Created in the constructor and deleted first in Delete.
        /// </summary>
        public _AdjustableDate_XmlOnly_NotApplicable_ _AdjustableDate_XmlOnly_NotApplicable_;

        public
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable_(
                __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_
                    __eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_)
            : base(__eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_,
                __eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_.RuleSet
                    .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable) {
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ =
                __eq_op_exerciceTypeAmerican_ExpiryDate_UnadjustedDate_;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_._NotApplicable_ = this;
            this.TypedExtension = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable;
            // TypedExtension has to be assigned before this line, because the subscription
            // argument is read from it.
            this._AdjustableDate_XmlOnly_NotApplicable_ =
                new _AdjustableDate_XmlOnly_NotApplicable_(this.DocumentTypeInstance,
                    this.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
                    this.TypedExtension.__subscribing__AdjustableDate_XmlOnly_NotApplicable);
        }


        /// <summary>
        /// The shared child is deleted, then the references are dropped.
        /// </summary>
        public override void Delete() {
            // Deleting before nulling the field keeps the shared instance from being dropped
            // without its own cleanup.
            this._AdjustableDate_XmlOnly_NotApplicable_.Delete();
            this._AdjustableDate_XmlOnly_NotApplicable_ = null;
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ = null;
            base.Delete();
        }


        /// <summary>
        /// Creates the UnadjustedDate instance, then attaches a NotApplicable instance to it;
        /// nothing is returned, and both are held through the parent slots.
        /// </summary>
        public static void Build(
            __EQ_OP_ExerciceTypeAmerican_ExpiryDate_
                __eq_op_exerciceTypeAmerican_ExpiryDate_) {
            new __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_(
                __eq_op_exerciceTypeAmerican_ExpiryDate_);
            // Depends on the slot written by the previous constructor; if that slot were null, the
            // base call would throw on reading its RuleSet.
            new
                __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable_(
                    __eq_op_exerciceTypeAmerican_ExpiryDate_._UnadjustedDate_);
        }
    }
}
