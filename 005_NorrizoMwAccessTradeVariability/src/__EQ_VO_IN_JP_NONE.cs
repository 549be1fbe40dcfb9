/*
 * Describes the NONE sub-extension of EQ_VO_IN_JP, which holds one boolean property named
 * initialized that has no control.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_IN_JP_NONE : MonoInheritingModeDocumentTypeExtension  
{
  public __EQ_VO_IN_JP __EQ_VO_IN_JP;
  /// <summary>
  /// Property - initialized
  /// </summary>
  public Property_WithoutControl_Boolean initialized;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_JP_NONE (RuleSet dataStorage) : base(dataStorage,"EQ_VO_IN_JP_NONE",dataStorage.__EQ_VO_IN_JP,"NONE")
  {
    // Needs ruleSet.__EQ_VO_IN_JP built first and registers itself as that node's _NONE.
    this.__EQ_VO_IN_JP = dataStorage.__EQ_VO_IN_JP;
    this.__EQ_VO_IN_JP._NONE = this;
    // Gets no XML adapter and is not propagated to trade-set legs.
    initialized = new Property_WithoutControl_Boolean(this,"initialized",(PropertyXmlAdapter)null,IsValuePropagatedToTradeSetLegs.False);
  }

}
}
