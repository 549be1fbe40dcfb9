/*
 * Defines the three sub-type branches that sit under the FX feature's option sub-type. For
 * crossCurrency and quanto there is a rule-set-level definition class plus a per-document instance
 * class; for composite there is an instance class alone. Each definition stores itself in the
 * matching slot of the rule set's __EQ_OP_IN_AEJ_FxFeature_OptionSubType, and each instance stores
 * itself in the matching slot of its parent __EQ_OP_IN_AEJ_FxFeature_OptionSubType_, so parent and
 * branch can reach each other. The composite and crossCurrency instances also build an
 * FxSpotRateSource child and expose it, with their parent, through the shared interface; the
 * quanto instance has neither. Each static Build creates the parent instance before the branch
 * instance, and each Delete clears the two-way link before calling the base class.
 */
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{
    #region Composite
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_ : TypedExtensionInstance, I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__
    {
        #region Variables
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType_;
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite TypedExtension;
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_;
        /// <summary>
        /// Explicit interface members let code that holds a sub-type through the interface reach
        /// the parent and the FxSpotRateSource child without knowing which instance class it has.
        /// </summary>
        __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_
        {
            get { return this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_; }
        }

        __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__.
            _FxSpotRateSource_
        {
            get { return _FxSpotRateSource_; }
        }

        #endregion

        /// <summary>
        /// The definition passed to the base class is read from the parent's own rule set, not
        /// supplied separately by the caller.
        /// </summary>
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_(
            __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __eq_op_in_aej_fxDetails_optionSubType
        ) : base(
            __eq_op_in_aej_fxDetails_optionSubType,
            __eq_op_in_aej_fxDetails_optionSubType.RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite
        )
        {
            #region Affectations
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ = __eq_op_in_aej_fxDetails_optionSubType;
            // Registers this object on the parent so it can be reached as `_composite_`; Delete
            // empties that slot again.
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_._composite_ = this;
            TypedExtension = RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite;
            // The child is constructed from the parent object rather than from this instance.
            _FxSpotRateSource_ = new __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_(
                __EQ_OP_IN_AEJ_FxFeature_OptionSubType_);
            #endregion
        }

        #region ExtensionInstance
        public override void Delete()
        {
            TypedExtension = null;
            // The parent's back-pointer must be cleared while the parent field is still set;
            // swapping this with the next line would dereference null.
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_._composite_ = null;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ = null;
            base.Delete();
        }
        #endregion

        #region Static
        /// <summary>
        /// The result of the first constructor is not kept. The second line finds the new parent
        /// only through `_OptionSubType_` on the feature, so the two lines must stay in this order.
        /// </summary>
        public static void Build(

             __EQ_OP_IN_AEJ_FxFeature_ __eq_op_in_aej_fxDetails_
        )
        {
            new __EQ_OP_IN_AEJ_FxFeature_OptionSubType_(__eq_op_in_aej_fxDetails_);
            new __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_(__eq_op_in_aej_fxDetails_._OptionSubType_);
        }
        #endregion
    }

    /// <summary>
    /// Definition of the crossCurrency branch, registered under the rule set's
    /// __EQ_OP_IN_AEJ_FxFeature_OptionSubType; the same string is passed to the base constructor
    /// twice.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency : MonoInheritingModeSupplementExtensionOptional
    {
        #region Variables

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType __EQ_OP_IN_AEJ_FxFeature_OptionSubType;
        public SharedInfoExtensionSubscribing __subscribing__FxSpotRateSource;

        #endregion

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency(RuleSet dataStorage)
            :
            base(dataStorage, "EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency",
                dataStorage.__EQ_OP_IN_AEJ_FxFeature_OptionSubType,
                "EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency")
        {
            #region Affectations

            __EQ_OP_IN_AEJ_FxFeature_OptionSubType = dataStorage.__EQ_OP_IN_AEJ_FxFeature_OptionSubType;
            __EQ_OP_IN_AEJ_FxFeature_OptionSubType._crossCurrency = this;
            // Subscribes this branch, under its own name, to the rule set's shared
            // FxSpotRateSource information; the last argument is passed as null.
            __subscribing__FxSpotRateSource = new SharedInfoExtensionSubscribing(this,
                RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource,
                "EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency", null);

            #endregion
        }
    }

    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency_ : TypedExtensionInstance,
        I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__
    {
        #region Variables

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType_;
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency TypedExtension;
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_;

        __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_
        {
            get { return this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_; }
        }

        __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__.
            _FxSpotRateSource_
        {
            get { return _FxSpotRateSource_; }
        }

        #endregion

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency_(
            __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __eq_op_sh_aej_fxDetails_optionSubType
        ) : base(
            __eq_op_sh_aej_fxDetails_optionSubType,
            __eq_op_sh_aej_fxDetails_optionSubType.RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency
        )
        {
            #region Affectations

            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ = __eq_op_sh_aej_fxDetails_optionSubType;
            // Fills the parent's `_crossCurrency_` slot; Delete empties it before dropping the
            // parent reference.
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_._crossCurrency_ = this;
            TypedExtension = RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency;
            _FxSpotRateSource_ = new __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_(
                __EQ_OP_IN_AEJ_FxFeature_OptionSubType_);

            #endregion
        }

        #region ExtensionInstance

        public override void Delete()
        {
            TypedExtension = null;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_._crossCurrency_ = null;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ = null;
            base.Delete();
        }

        #endregion

        #region Static

        /// <summary>
        /// Uses the same two-step order as the composite Build: the parent first, then the branch,
        /// which reads the parent back through `_OptionSubType_`.
        /// </summary>
        public static void Build(

             __EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_
        )
        {
            new __EQ_OP_IN_AEJ_FxFeature_OptionSubType_(__eq_op_sh_aej_fxDetails_);
            new __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency_(
                __eq_op_sh_aej_fxDetails_._OptionSubType_);
        }

        #endregion
    }

    /// <summary>
    /// Unlike the crossCurrency definition, this one subscribes to no shared FxSpotRateSource
    /// information.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto : MonoInheritingModeSupplementExtensionOptional
    {
        #region Variables

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType __EQ_OP_IN_AEJ_FxFeature_OptionSubType;

        #endregion

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto(RuleSet dataStorage)
            :
            base(dataStorage, "EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto",
                dataStorage.__EQ_OP_IN_AEJ_FxFeature_OptionSubType,
                "EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto")
        {
            #region Affectations

            __EQ_OP_IN_AEJ_FxFeature_OptionSubType = dataStorage.__EQ_OP_IN_AEJ_FxFeature_OptionSubType;
            __EQ_OP_IN_AEJ_FxFeature_OptionSubType._quanto = this;

            #endregion
        }
    }

    /// <summary>
    /// Does not implement the sub-type interface and has no FxSpotRateSource child, so a quanto
    /// instance cannot be used where that interface is expected.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto_ : TypedExtensionInstance
    {
        #region Variables

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType_;
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto TypedExtension;

        #endregion

        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto_(
            __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __eq_op_sh_aej_fxDetails_optionSubType
        ) : base(
            __eq_op_sh_aej_fxDetails_optionSubType,
            __eq_op_sh_aej_fxDetails_optionSubType.RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto
        )
        {
            #region Affectations

            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ = __eq_op_sh_aej_fxDetails_optionSubType;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_._quanto_ = this;
            TypedExtension = RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto;

            #endregion
        }

        #region ExtensionInstance

        public override void Delete()
        {
            TypedExtension = null;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_._quanto_ = null;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ = null;
            base.Delete();
        }

        #endregion

        #region Static

        /// <summary>
        /// Builds the parent instance first and then the quanto branch on it, in the same order as
        /// the other Build methods.
        /// </summary>
        public static void Build(

             __EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_
        )
        {
            new __EQ_OP_IN_AEJ_FxFeature_OptionSubType_(__eq_op_sh_aej_fxDetails_);
            new __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto_(
                __eq_op_sh_aej_fxDetails_._OptionSubType_);
        }

        #endregion
    }
    #endregion
}
