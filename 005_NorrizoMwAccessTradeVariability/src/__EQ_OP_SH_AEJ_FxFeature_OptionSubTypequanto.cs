/*
 * Defines the quanto variant of an FX option subtype, both as a rule-set-wide definition and as a
 * per-instance attachment. It uses the same two-way linking as the other variants, through the
 * _quanto and _quanto_ slots. Unlike the cross-currency variant, the definition subscribes to no
 * shared info. The instance neither implements the option-subtype interface nor holds an
 * FxSpotRateSource object.
 */
#pragma warning disable 108, 109

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto
    : MonoInheritingModeSupplementExtensionOptional
{
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType
           __EQ_OP_SH_AEJ_FxFeature_OptionSubType;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto",
                   dataStorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto")
    {
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType= dataStorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType._quanto= this;
    }
}
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto_ : TypedExtensionInstance
{
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_
           __EQ_OP_SH_AEJ_FxFeature_OptionSubType_;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto TypedExtension;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto_(
            __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ __eq_op_sh_aej_fxDetails_optionSubType)
            : base(__eq_op_sh_aej_fxDetails_optionSubType,
                   __eq_op_sh_aej_fxDetails_optionSubType.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto)
    {
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_= __eq_op_sh_aej_fxDetails_optionSubType;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_._quanto_= this;

        // TypedExtension comes from the rule set reached through the base, so the quanto
        // definition must already be stored there or this field gets null.
        TypedExtension= RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto;
    }
    public override void Delete()
    {
        TypedExtension= null;

        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_._quanto_= null;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_= null;

        base.Delete();
    }
    /// <summary>
    /// Build assumes that, once the subtype constructor returns, the details object exposes the new
    /// subtype through _OptionSubType_.
    /// </summary>
    public static void Build(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_)
    {
        new __EQ_OP_SH_AEJ_FxFeature_OptionSubType_(__eq_op_sh_aej_fxDetails_);
        new __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto_(__eq_op_sh_aej_fxDetails_._OptionSubType_);
    }
}
}
