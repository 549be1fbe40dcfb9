/*
 * Describes the NONE sub-extension of EQ_VO_IN_EU. It reads ruleSet.__EQ_VO_IN_EU, so that parent
 * must be built first.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_IN_EU_NONE : MonoInheritingModeDocumentTypeExtension  
{
  public __EQ_VO_IN_EU __EQ_VO_IN_EU;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_EU_NONE (RuleSet dataStorage) : base(dataStorage,"EQ_VO_IN_EU_NONE",dataStorage.__EQ_VO_IN_EU,"NONE")
  {
    // Sets the parent's _NONE back-link to this node.
    this.__EQ_VO_IN_EU = dataStorage.__EQ_VO_IN_EU;
    this.__EQ_VO_IN_EU._NONE = this;
  }
}
}
