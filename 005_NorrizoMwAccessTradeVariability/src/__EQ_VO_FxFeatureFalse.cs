/*
 * Describes the False option of the FX feature supplement on EQ_VO and gives it one decimal vega
 * notional property. The constructor reads its parent from the RuleSet, so
 * ruleSet.__EQ_VO_FxFeature must be built first.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_FxFeatureFalse : MonoInheritingModeSupplementExtensionOptional  
{
  public __EQ_VO_FxFeature __EQ_VO_FxFeature;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeatureFalse (RuleSet ruleSet) : base(ruleSet,"EQ_VO_FxFeatureFalse",ruleSet.__EQ_VO_FxFeature,"False")
  {
    // Stores the parent and sets its _False back-link, so the parent can reach this option.
    this.__EQ_VO_FxFeature = ruleSet.__EQ_VO_FxFeature;
    this.__EQ_VO_FxFeature._False = this;
    // Maps to Swbml node swVegaNotionalAmount under swVolatility, placed after
    // swVolatilityStrikePrice, labelled "Vega Notional", and not propagated to trade-set legs.
    VegaNotionalAmount = new Property_TextEdit_Decimal(this,"VegaNotionalAmount","Vega Notional"
      ,new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.__EQ_VO_FxFeature.__EQ_VO.swVolatility,"swVegaNotionalAmount",this.__EQ_VO_FxFeature.__EQ_VO.swVolatilityStrikePrice,new XmlValueExtractor_NodeValue())})
      ,new PropertyControlLayout_RelativeToSeveralUps(),IsValuePropagatedToTradeSetLegs.False);
  }

  /// <summary>
  /// Property - VegaNotionalAmount
  /// </summary>
  public Property_TextEdit_Decimal VegaNotionalAmount;
}
}
