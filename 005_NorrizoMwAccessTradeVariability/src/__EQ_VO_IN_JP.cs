/*
 * Declares EQ_VO_IN_JP as an extension that inherits from three parents at once: VO_IN, IN_JP and
 * JP_VO. Each parent is paired with the one axis label it lacks.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_IN_JP : MultiInheritingModeDocumentTypeExtension  
{
  public __EQ_VO_IN __EQ_VO_IN;
  public __EQ_IN_JP __EQ_IN_JP;
  public __EQ_JP_VO __EQ_JP_VO;
  /// <summary>
  /// Sub-extension - NONE
  /// </summary>
  public __EQ_VO_IN_JP_NONE _NONE;

/// <summary>
/// Constructor of the class
/// </summary>
 public __EQ_VO_IN_JP(RuleSet ruleSet) : base(ruleSet,"EQ_VO_IN_JP",new MultiInheritedDocumentTypeExtensionIdentification[]{
 new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VO_IN,"JP")
,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_JP,"VO")
,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_VO,"IN")})
{
    // Each parent gets a back-link named for the axis this node adds, so all three must already
    // exist in ruleSet.
    this.__EQ_VO_IN = ruleSet.__EQ_VO_IN;
    this.__EQ_VO_IN._JP = this;
    this.__EQ_IN_JP = ruleSet.__EQ_IN_JP;
    this.__EQ_IN_JP._VO = this;
    this.__EQ_JP_VO = ruleSet.__EQ_JP_VO;
    this.__EQ_JP_VO._IN = this;
}
}
}
