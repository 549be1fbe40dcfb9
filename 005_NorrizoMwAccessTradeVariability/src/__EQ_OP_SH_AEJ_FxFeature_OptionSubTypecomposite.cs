
/*
 * Defines the composite branch of the FX-feature option sub-type, registering itself on its parent
 * sub-type definition and subscribing to the shared FX spot rate source info.
 */
namespace Norrizo.MwAccess.TradeVariability;
/// <summary>
/// Composite branch of the FX-feature sub-type, which subscribes to the shared FX spot rate source
/// info.
/// </summary>
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite : MonoInheritingModeSupplementExtensionOptional
{
  public __EQ_OP_SH_AEJ_FxFeature_OptionSubType __EQ_OP_SH_AEJ_FxFeature_OptionSubType;
  public SharedInfoExtensionSubscribing __subscribing__FxSpotRateSource;

  public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite(RuleSet dataStorage)
    : base(dataStorage, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite", dataStorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite")
  {
    this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType = dataStorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType;
    // The parent sub-type reaches this branch through its _composite slot.
    this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType._composite = this;
    // The subscribing uses this branch's code and passes no complement.
    this.__subscribing__FxSpotRateSource = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource, "EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite", null);
  }
}
