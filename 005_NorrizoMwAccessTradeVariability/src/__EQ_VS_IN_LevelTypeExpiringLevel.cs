namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 

///<summary>
///<para>
///<para>Represents the Package <see cref="__EQ_VS_IN_LevelTypeExpiringLevel"/> which belongs to the Document Type Extension <see cref="__EQ_VS_IN_LevelType"/> of the Money Extension <see cref="IN"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class __EQ_VS_IN_LevelTypeExpiringLevel : MonoInheritingModeSupplementExtensionOptional 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_VS_IN_LevelType"/> ancestor extension of the <see cref="__EQ_VS_IN_LevelTypeExpiringLevel"/> extension.
 ///</para>
 ///</summary>
 public __EQ_VS_IN_LevelType           __EQ_VS_IN_LevelType;

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_WithoutControl_WithoutValue ExpiringLevel; 


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="ruleSet">Data Storage which will contain the instance of this extension class.</param>
 public __EQ_VS_IN_LevelTypeExpiringLevel(RuleSet ruleSet) : 
  base(ruleSet,"EQ_VS_IN_LevelTypeExpiringLevel",ruleSet.__EQ_VS_IN_LevelType,"ExpiringLevel")
 {
  // Optional supplement on the IN level type; it registers itself as that extension's
  // _ExpiringLevel.
  this.__EQ_VS_IN_LevelType     = ruleSet.__EQ_VS_IN_LevelType;
  this.__EQ_VS_IN_LevelType._ExpiringLevel = this;

 // Writes expiringLevel with "true" as the first child of the variance node, reached through the
 // IN and VS ancestors, which must already exist in the rule set.
 ExpiringLevel = new Property_WithoutControl_WithoutValue(this,"ExpiringLevel",new PropertyXmlAdapter(
                                                    new XmlAdaptingInfo[]
                                                    {
                                                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,this.__EQ_VS_IN_LevelType.__EQ_VS_IN.__EQ_VS.variance, "expiringLevel", "true", new XmlAttributeDefinition_None(),null)
                                                    
                                                    })); 


 } 
} 
} 
