/*
 * Defines the cross-currency variant of an FX option subtype at two levels: a rule-set-wide
 * definition and a per-instance attachment. The definition is built from a RuleSet and registers
 * under one name with the rule set's option-subtype definition as parent. It stores itself in that
 * parent's _crossCurrency slot and subscribes to the rule set's shared FxSpotRateSource info. The
 * instance class mirrors the composite variant: it links itself to one subtype instance through
 * _crossCurrency_, takes the rule-level definition as TypedExtension and carries its own
 * FxSpotRateSource object.
 */
#pragma warning disable 108, 109

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency
    : MonoInheritingModeSupplementExtensionOptional
{
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType
           __EQ_OP_SH_AEJ_FxFeature_OptionSubType;
    public SharedInfoExtensionSubscribing __subscribing__FxSpotRateSource;
    /// <summary>
    /// The parent is read from dataStorage before this object exists, so the rule set's
    /// option-subtype definition has to be built first; otherwise the base receives null and the
    /// back-link assignment throws.
    /// </summary>
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency",
                   dataStorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency")
    {
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType= dataStorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType._crossCurrency= this;

        __subscribing__FxSpotRateSource= new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency");
    }
}
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency_ : TypedExtensionInstance, I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__
{
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_
           __EQ_OP_SH_AEJ_FxFeature_OptionSubType_;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency TypedExtension;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_;
    __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_ { get { return __EQ_OP_SH_AEJ_FxFeature_OptionSubType_; } }
    __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__._FxSpotRateSource_ { get { return _FxSpotRateSource_; } }
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency_(
            __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ __eq_op_sh_aej_fxDetails_optionSubType)
            : base(__eq_op_sh_aej_fxDetails_optionSubType,
                   __eq_op_sh_aej_fxDetails_optionSubType.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency)
    {
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_= __eq_op_sh_aej_fxDetails_optionSubType;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_._crossCurrency_= this;

        TypedExtension= RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency;

        _FxSpotRateSource_= new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_(__EQ_OP_SH_AEJ_FxFeature_OptionSubType_);
    }
    public override void Delete()
    {
        TypedExtension= null;

        // The subtype's _crossCurrency_ slot is emptied while the field still refers to the
        // subtype; clearing the field first would leave nothing to reach it through.
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_._crossCurrency_= null;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_= null;

        base.Delete();
    }
    /// <summary>
    /// The build has two steps: the subtype instance comes first, and this variant then reads it
    /// back from the details object's _OptionSubType_ field.
    /// </summary>
    public static void Build(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_)
    {
        new __EQ_OP_SH_AEJ_FxFeature_OptionSubType_(__eq_op_sh_aej_fxDetails_);
        new __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency_(__eq_op_sh_aej_fxDetails_._OptionSubType_);
    }
}
}
