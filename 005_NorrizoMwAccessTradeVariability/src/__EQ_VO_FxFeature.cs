namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Optional supplement on __EQ_VO, switched by HasFxFeature; it offers True and False choices.
/// </summary>
public class __EQ_VO_FxFeature : BaseSupplementExtensionOptional  
{
  public __EQ_VO __EQ_VO;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeature (RuleSet ruleSet) : base(ruleSet,"EQ_VO_FxFeature",ruleSet.__EQ_VO,"FxFeature",ruleSet.__EQ_VO.HasFxFeature)
  {
    this.__EQ_VO = ruleSet.__EQ_VO;
    this.__EQ_VO._FxFeature = this;
  }

  /// <summary>
  /// Supplement Optional - True
  /// </summary>
  public MonoInheritingModeSupplementExtensionOptional _True;
  /// <summary>
  /// Supplement Optional - False
  /// </summary>
  public MonoInheritingModeSupplementExtensionOptional _False;
}
}
