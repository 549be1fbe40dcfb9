/*
 * Describes the NONE sub-extension of EQ_VO_IN_EMEA. It needs ruleSet.__EQ_VO_IN_EMEA to exist
 * before construction.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_IN_EMEA_NONE : MonoInheritingModeDocumentTypeExtension  
{
  public __EQ_VO_IN_EMEA __EQ_VO_IN_EMEA;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_EMEA_NONE (RuleSet dataStorage) : base(dataStorage,"EQ_VO_IN_EMEA_NONE",dataStorage.__EQ_VO_IN_EMEA,"NONE")
  {
    // Links the parent's _NONE field back to this node.
    this.__EQ_VO_IN_EMEA = dataStorage.__EQ_VO_IN_EMEA;
    this.__EQ_VO_IN_EMEA._NONE = this;
  }
}
}
