/*
 * Describes the true option of the specific volatility cap supplement, with two decimal edits, a
 * cap factor and a cap value, that map to Swbml nodes under swVolatility. The constructor must
 * build them in order: the factor first, then the value laid out relative to the factor, then the
 * factor's placement pointed at the value.
 */
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_SpecificVolatilityCaptrue : MonoInheritingModeSupplementExtensionOptional  
{
  public __EQ_VO_SpecificVolatilityCap __EQ_VO_SpecificVolatilityCap;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_SpecificVolatilityCaptrue (RuleSet ruleSet) : base(ruleSet,"EQ_VO_SpecificVolatilityCaptrue",ruleSet.__EQ_VO_SpecificVolatilityCap,"true")
  {
    // Stores the parent and registers this option as its _true.
    this.__EQ_VO_SpecificVolatilityCap = ruleSet.__EQ_VO_SpecificVolatilityCap;
    this.__EQ_VO_SpecificVolatilityCap._true = this;
    // The factor maps to swVolatilityCapFactor with a null sibling reference, because
    // VolatilityCapValue is not created yet. Its control is laid out relative to
    // HasSpecificVolatilityCap.
    VolatilityCapFactor = new Property_TextEdit_Decimal(this,"VolatilityCapFactor","Vol. Cap Factor"
      ,new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.__EQ_VO_SpecificVolatilityCap.__EQ_VO.swVolatility,"swVolatilityCapFactor",(IPropertyIdentifying)null,new XmlValueExtractor_NodeValue())})
      ,new PropertyControlLayout_RelativeToUp(this.__EQ_VO_SpecificVolatilityCap.__EQ_VO.HasSpecificVolatilityCap),IsValuePropagatedToTradeSetLegs.False);
    // The value maps to swTotalVolatilityCap after HasSpecificVolatilityCap. Its layout refers to
    // VolatilityCapFactor, which must already be assigned.
    VolatilityCapValue = new Property_TextEdit_Decimal(this,"VolatilityCapValue","Vol. Cap Value"
      ,new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.__EQ_VO_SpecificVolatilityCap.__EQ_VO.swVolatility,"swTotalVolatilityCap",this.__EQ_VO_SpecificVolatilityCap.__EQ_VO.HasSpecificVolatilityCap,new XmlValueExtractor_NodeValue())})
      ,new PropertyControlLayout_RelativeToUp(VolatilityCapFactor),(string)null,true,IsValuePropagatedToTradeSetLegs.False);
    // Completes the factor's Swbml placement so its node follows the value's node. Calling this
    // before the value is created would pass a null field.
    VolatilityCapFactor.PropertyXmlAdapter.DefinePropertyIdentification_AfterSiblingXmlNode(TypeOfXmlDocument.Swbml,VolatilityCapValue);
  }

  /// <summary>
  /// Property - VolatilityCapFactor
  /// </summary>
  public Property_TextEdit_Decimal VolatilityCapFactor;
  /// <summary>
  /// Property - VolatilityCapValue
  /// </summary>
  public Property_TextEdit_Decimal VolatilityCapValue;
}
}
