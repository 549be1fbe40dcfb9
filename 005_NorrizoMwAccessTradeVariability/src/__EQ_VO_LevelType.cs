namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Optional supplement on __EQ_VO that selects the level type. It is keyed on LevelType_GuiOnly,
/// which, by its name, lives only in the form.
/// </summary>
public class __EQ_VO_LevelType : BaseSupplementExtensionOptional  
{
  public __EQ_VO __EQ_VO;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_LevelType (RuleSet ruleSet) : base(ruleSet,"EQ_VO_LevelType",ruleSet.__EQ_VO,"LevelType",ruleSet.__EQ_VO.LevelType_GuiOnly)
  {
    this.__EQ_VO = ruleSet.__EQ_VO;
    this.__EQ_VO._LevelType = this;
  }

  /// <summary>
  /// Supplement Optional - ClosingLevel
  /// </summary>
  public __EQ_VO_LevelTypeClosingLevel _ClosingLevel;
  /// <summary>
  /// Supplement Optional - InitialLevel
  /// </summary>
  public __EQ_VO_LevelTypeInitialLevel _InitialLevel;
}
}
