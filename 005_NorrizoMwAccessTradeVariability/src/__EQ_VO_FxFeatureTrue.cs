/*
 * Describes the True option of the FX feature supplement on EQ_VO, with one decimal vega notional
 * property. The constructor reads ruleSet.__EQ_VO_FxFeature, so that parent must exist first.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_FxFeatureTrue : MonoInheritingModeSupplementExtensionOptional  
{
  public __EQ_VO_FxFeature __EQ_VO_FxFeature;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeatureTrue (RuleSet ruleSet) : base(ruleSet,"EQ_VO_FxFeatureTrue",ruleSet.__EQ_VO_FxFeature,"True")
  {
    // Stores the parent and registers this option as its _True.
    this.__EQ_VO_FxFeature = ruleSet.__EQ_VO_FxFeature;
    this.__EQ_VO_FxFeature._True = this;
    // Uses the same Swbml mapping as the False option but the label "Ref. Curr. Vega Notional",
    // and also passes a null string and true, which the False option does not.
    VegaNotionalAmount = new Property_TextEdit_Decimal(this,"VegaNotionalAmount","Ref. Curr. Vega Notional"
      ,new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.__EQ_VO_FxFeature.__EQ_VO.swVolatility,"swVegaNotionalAmount",this.__EQ_VO_FxFeature.__EQ_VO.swVolatilityStrikePrice,new XmlValueExtractor_NodeValue())})
      ,new PropertyControlLayout_RelativeToSeveralUps(),(string)null,true,IsValuePropagatedToTradeSetLegs.False);
  }

  /// <summary>
  /// Property - VegaNotionalAmount
  /// </summary>
  public Property_TextEdit_Decimal VegaNotionalAmount;
}
}
