/*
 * Links an UnadjustedDate extension under the American commencement-date extension, and a
 * NotApplicable choice under that. Each exists twice: as a definition built from a RuleSet, and as
 * a per-document instance, with a name ending in an underscore, built from a parent instance.
 * Every constructor stores its parent and writes itself into a slot on that parent. The
 * NotApplicable definition subscribes to the shared _AdjustableDate_XmlOnly_NotApplicable
 * definition with the commencementDate property. Build creates the UnadjustedDate instance first
 * because the NotApplicable instance is attached through the slot it fills.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    public class __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate :
        BaseSupplementExtensionOptional {
        /// <summary>
        /// Parent definition, read from the RuleSet; the NotApplicable definition reaches
        /// commencementDate through this field.
        /// </summary>
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate
            __EQ_OP_ExerciceTypeAmerican_CommencementDate;

        /// <summary>
        /// Filled in by the NotApplicable definition's constructor rather than by this class.
        /// </summary>
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable
            _NotApplicable;

        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation
            _ComboAndLocation;

        /// <summary>
        /// The base arguments dereference the RuleSet's commencement-date definition to get its
        /// inheritance token. That definition must therefore be created first, or a
        /// NullReferenceException is thrown before the body runs.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate(
                RuleSet dataStorage)
            : base(dataStorage,
                "EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate",
                dataStorage.__EQ_OP_ExerciceTypeAmerican_CommencementDate, "UnadjustedDate",
                dataStorage.__EQ_OP_ExerciceTypeAmerican_CommencementDate.InheritanceToken_of_UnadjustableDateExtension) {
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_CommencementDate;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate._UnadjustedDate = this;
        }
    }


    /// <summary>
    /// Per-document counterpart of the definition above, created from a parent instance; its
    /// definition is looked up on the parent's RuleSet.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_ :
            TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_ __EQ_OP_ExerciceTypeAmerican_CommencementDate;
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate TypedExtension;

        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable_
            _NotApplicable_;

        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation_
            _ComboAndLocation_;

        public
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_(
                __EQ_OP_ExerciceTypeAmerican_CommencementDate_ __eq_op_exerciceTypeAmerican_CommencementDate_)
            : base(__eq_op_exerciceTypeAmerican_CommencementDate_,
                __eq_op_exerciceTypeAmerican_CommencementDate_.RuleSet
                    .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate) {
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate =
                __eq_op_exerciceTypeAmerican_CommencementDate_;
            // Build depends on this write: its next statement reads the parent's _UnadjustedDate_
            // to attach the NotApplicable instance.
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate._UnadjustedDate_ = this;
            this.TypedExtension = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate;
        }


        public override void Delete() {
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate = null;
            base.Delete();
        }
    }


    /// <summary>
    /// Definition of the NotApplicable choice under UnadjustedDate, holding the subscription that
    /// ties it to the shared adjustable-date definition.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable : MonoInheritingModeSupplementExtensionOptional {
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate;

        /// <summary>
        /// Created in the constructor and read by the instance class to build its shared-info
        /// instance.
        /// </summary>
        public SharedInfoExtensionSubscribing
            __subscribing__AdjustableDate_XmlOnly_NotApplicable;

        /// <summary>
        /// Requires the UnadjustedDate definition to be on the RuleSet and already constructed. The
        /// base call passes it, and the body reads commencementDate through its parent field.
        /// </summary>
        public
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable(
                RuleSet dataStorage)
            : base(
                dataStorage,
                "EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable",
                dataStorage.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate, "NotApplicable") {
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate._NotApplicable = this;
            // Keyed by this definition's Code; the complement's last argument, the grandparent's
            // commencementDate property, is the only non-null one of the four.
            this.__subscribing__AdjustableDate_XmlOnly_NotApplicable =
                new SharedInfoExtensionSubscribing(this, this.RuleSet._AdjustableDate_XmlOnly_NotApplicable,
                    this.Code,
                    new SharedInfoExtensionSubscribingComplement(null, null, null,
                        this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate
                            .__EQ_OP_ExerciceTypeAmerican_CommencementDate.commencementDate));
        }
    }


    /// <summary>
    /// Per-document NotApplicable instance; it owns a shared-info instance created from the
    /// definition's subscription.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable_ :
            TypedExtensionInstance {
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_;

        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable
            TypedExtension;

        public _AdjustableDate_XmlOnly_NotApplicable_ _AdjustableDate_XmlOnly_NotApplicable_;

        public
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable_(
                __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_
                    __eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_)
            : base(__eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_,
                __eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_.RuleSet
                    .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable) {
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_ =
                __eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_._NotApplicable_ = this;
            this.TypedExtension = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable;
            // Built after TypedExtension is set, because the subscription is read from it; the
            // subscription list comes from this instance's ExtensionInstance identification.
            this._AdjustableDate_XmlOnly_NotApplicable_ =
                new _AdjustableDate_XmlOnly_NotApplicable_(this.DocumentTypeInstance,
                    this.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
                    this.TypedExtension.__subscribing__AdjustableDate_XmlOnly_NotApplicable);
        }


        /// <summary>
        /// The shared child is deleted, then the references are cleared before the base cleanup.
        /// </summary>
        public override void Delete() {
            // Must run before the field is nulled, or the reference to the shared instance would
            // be lost without deleting it.
            this._AdjustableDate_XmlOnly_NotApplicable_.Delete();
            this._AdjustableDate_XmlOnly_NotApplicable_ = null;
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_ = null;
            base.Delete();
        }


        /// <summary>
        /// Creates both instances under the given commencement-date instance and returns nothing;
        /// the new objects stay reachable through the parent slots their constructors fill.
        /// </summary>
        public static void Build(
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_
                __eq_op_exerciceTypeAmerican_CommencementDate_) {
            new __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_(
                __eq_op_exerciceTypeAmerican_CommencementDate_);
            // Reads _UnadjustedDate_, which the previous line's constructor has just set.
            // Reversing the two statements would pass whatever the slot held before, and a null
            // there throws when the base call reads its RuleSet.
            new
                __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable_(
                    __eq_op_exerciceTypeAmerican_CommencementDate_._UnadjustedDate_);
        }
    }
}
