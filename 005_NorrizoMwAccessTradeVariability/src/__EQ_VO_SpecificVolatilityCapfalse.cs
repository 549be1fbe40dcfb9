/*
 * Describes the false option of the specific volatility cap supplement. It has no editable value,
 * only a property that feeds swVolatilityCapFactor on the XML side.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_SpecificVolatilityCapfalse : MonoInheritingModeSupplementExtensionOptional  
{
  public __EQ_VO_SpecificVolatilityCap __EQ_VO_SpecificVolatilityCap;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_SpecificVolatilityCapfalse (RuleSet ruleSet) : base(ruleSet,"EQ_VO_SpecificVolatilityCapfalse",ruleSet.__EQ_VO_SpecificVolatilityCap,"false")
  {
    // Requires ruleSet.__EQ_VO_SpecificVolatilityCap to exist and sets its _false back-link to
    // this option.
    this.__EQ_VO_SpecificVolatilityCap = ruleSet.__EQ_VO_SpecificVolatilityCap;
    this.__EQ_VO_SpecificVolatilityCap._false = this;
    // Targets node swVolatilityCapFactor under swVolatility with the fixed text "2.5", no
    // attribute definition, and HasSpecificVolatilityCap as the reference property. The property
    // has neither a control nor a value.
    swVolatilityCapFactor = new Property_WithoutControl_WithoutValue(this,"swVolatilityCapFactor"
      ,new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.__EQ_VO_SpecificVolatilityCap.__EQ_VO.swVolatility,"swVolatilityCapFactor","2.5",new XmlAttributeDefinition_None(),this.__EQ_VO_SpecificVolatilityCap.__EQ_VO.HasSpecificVolatilityCap,new XmlValueExtractor_NodeValue())}));
  }

  /// <summary>
  /// Property - swVolatilityCapFactor
  /// </summary>
  public Property_WithoutControl_WithoutValue swVolatilityCapFactor;
}
}
