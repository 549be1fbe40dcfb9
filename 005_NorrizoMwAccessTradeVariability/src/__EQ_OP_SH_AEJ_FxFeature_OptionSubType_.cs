/*
 * Per-document option-subtype instance under an fx-feature instance, with slots for quanto,
 * cross-currency and composite variants and an fx spot rate source. It links itself into its
 * parent's _OptionSubType_, and Delete clears that link.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ : TypedExtensionInstance
    {
        public __EQ_OP_SH_AEJ_FxFeature_ __EQ_OP_SH_AEJ_FxFeature_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType TypedExtension;

        public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto_ _quanto_;

        public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency_ _crossCurrency_;

        public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite_ _composite_;

        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_;

        /// <summary>
        /// Supplies the spot-rate-source contributor: cross-currency takes priority over composite,
        /// and with neither set, e.g. only quanto present, the result is null.
        /// </summary>
        public I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__ _ContributorOfFxSpotRateSource_
        {
            get
            {
                if (_crossCurrency_ != null)
                {
                    return _crossCurrency_;
                }
                if (_composite_ != null)
                {
                    return _composite_;
                }
                return null;
            }
        }
        /// <summary>
        /// The parameter is the fx-feature instance, whose RuleSet supplies both the base extension
        /// and TypedExtension.
        /// </summary>
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_)
            : base(__eq_op_sh_aej_fxDetails_, __eq_op_sh_aej_fxDetails_.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubType)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_ = __eq_op_sh_aej_fxDetails_;
            this.__EQ_OP_SH_AEJ_FxFeature_._OptionSubType_ = this;
            TypedExtension = this.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubType;
        }
        public override void Delete()
        {
            TypedExtension = null;
            this.__EQ_OP_SH_AEJ_FxFeature_._OptionSubType_ = null;
            this.__EQ_OP_SH_AEJ_FxFeature_ = null;
            base.Delete();
        }
    }
}
