/*
 * Defines the ComboAndLocation mode of the American commencement unadjusted date at two levels: a
 * definition built once per RuleSet and a per-trade instance built from it. The definition links
 * itself into the parent UnadjustedDate definition and subscribes to the shared AdjustableDate
 * ComboAndLocation info, with the commencement date as the complement. The instance finds that
 * definition through its RuleSet and links itself into the parent UnadjustedDate instance. It then
 * builds its shared AdjustableDate part from the definition's subscription. Both levels read their
 * parent while being constructed, so the parent must exist first.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using DevExpress.XtraEditors;


    /// <summary>
    /// "ComboAndLocation" mode for the American commencement unadjusted date. It depends on the
    /// commencement UnadjustedDate definition already being on the RuleSet.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation :
            MonoInheritingModeSupplementExtensionOptional {
        /// <summary>
        /// Parent definition, taken from the RuleSet; its commencementDate property is the
        /// complement passed to the subscription below.
        /// </summary>
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate;

        /// <summary>
        /// Subscription to the shared AdjustableDate ComboAndLocation info; every per-trade
        /// instance hands it to its own _AdjustableDate_XmlOnly_ComboAndLocation_ part.
        /// </summary>
        public SharedInfoExtensionSubscribing
            __subscribing__AdjustableDate_XmlOnly_ComboAndLocation;

        public
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation(
                RuleSet dataStorage)
            : base(
                dataStorage,
                "EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation",
                dataStorage.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate, "ComboAndLocation") {
            // If the parent definition is not yet on the RuleSet, writing _ComboAndLocation on it
            // below throws a NullReferenceException, so the RuleSet must build the parent before
            // this mode.
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate;
            // The back link lets the parent definition reach this mode.
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate._ComboAndLocation =
                this;
            // The shared ComboAndLocation definition is subscribed with commencementDate as the
            // complement.
            this.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation =
                new SharedInfoExtensionSubscribing(this, this.RuleSet._AdjustableDate_XmlOnly_ComboAndLocation,
                    this.Code,
                    new SharedInfoExtensionSubscribingComplement(null, null, null,
                        this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate
                            .__EQ_OP_ExerciceTypeAmerican_CommencementDate.commencementDate));
        }
    }


    /// <summary>
    /// Per-trade instance of the commencement ComboAndLocation mode.
    /// </summary>
    public class
        __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation_ :
            TypedExtensionInstance {
        /// <summary>
        /// Parent per-trade instance, received in the constructor rather than looked up.
        /// </summary>
        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_;

        public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation
            TypedExtension;

        public _AdjustableDate_XmlOnly_ComboAndLocation_ _AdjustableDate_XmlOnly_ComboAndLocation_;

        public
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation_(
                __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_
                    __eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_)
            : base(__eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_,
                __eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_.RuleSet
                    .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation) {
            // Setting _ComboAndLocation_ on the parent instance is how the parent, and Build's
            // callers, reach this object afterwards.
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_ =
                __eq_op_exerciceTypeAmerican_CommencementDate_UnadjustedDate_;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_._ComboAndLocation_ = this;
            this.TypedExtension = this.RuleSet
                .__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation;
            // This step needs TypedExtension set above, since it reads that object's subscription.
            this._AdjustableDate_XmlOnly_ComboAndLocation_ =
                new _AdjustableDate_XmlOnly_ComboAndLocation_(this.DocumentTypeInstance,
                    this.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
                    this.TypedExtension.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation);
        }


        /// <summary>
        /// Only the references are cleared before the base cleanup.
        /// </summary>
        public override void Delete() {
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_ = null;
            base.Delete();
        }


        /// <summary>
        /// The parent instance is created first, because it sets _UnadjustedDate_ for the following
        /// constructor.
        /// </summary>
        public static void Build(
            __EQ_OP_ExerciceTypeAmerican_CommencementDate_
                __eq_op_exerciceTypeAmerican_CommencementDate_) {
            // Neither new object is kept in a variable: each constructor stores itself on its
            // parent, and the second one reads the slot the first one filled.
            new __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_(
                __eq_op_exerciceTypeAmerican_CommencementDate_);
            new
                __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation_(
                    __eq_op_exerciceTypeAmerican_CommencementDate_._UnadjustedDate_);
        }
    }
}
