/*
 * Attaches a composite variant to one option-subtype instance of an FX feature. The constructor
 * links both ways: this object keeps the subtype, and the subtype's _composite_ slot points back
 * here. TypedExtension is taken from the composite definition held by the rule set. A new
 * FxSpotRateSource object is created for the same subtype, and both are exposed through the
 * option-subtype interface. Build creates the subtype and then this variant, and Delete undoes the
 * links before the base teardown.
 */
#pragma warning disable 108, 109

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite_ : TypedExtensionInstance, I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__
{
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_
           __EQ_OP_SH_AEJ_FxFeature_OptionSubType_;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite TypedExtension;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_;
    __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_ { get { return __EQ_OP_SH_AEJ_FxFeature_OptionSubType_; } }
    __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__._FxSpotRateSource_ { get { return _FxSpotRateSource_; } }
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite_(
            __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ __eq_op_sh_aej_fxDetails_optionSubType)
            : base(__eq_op_sh_aej_fxDetails_optionSubType,
                   __eq_op_sh_aej_fxDetails_optionSubType.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite)
    {
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_= __eq_op_sh_aej_fxDetails_optionSubType;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_._composite_= this;

        TypedExtension= RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite;

        // Each composite instance gets its own FxSpotRateSource object, built on the same subtype
        // instance it is attached to.
        _FxSpotRateSource_= new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_(__EQ_OP_SH_AEJ_FxFeature_OptionSubType_);
    }
    public override void Delete()
    {
        TypedExtension= null;

        // The back-link is cleared before the field is nulled; swapping these two lines would
        // dereference null and throw.
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_._composite_= null;
        __EQ_OP_SH_AEJ_FxFeature_OptionSubType_= null;

        base.Delete();
    }
    public static void Build(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_)
    {
        new __EQ_OP_SH_AEJ_FxFeature_OptionSubType_(__eq_op_sh_aej_fxDetails_);
        new __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite_(__eq_op_sh_aej_fxDetails_._OptionSubType_);
    }
}
}
