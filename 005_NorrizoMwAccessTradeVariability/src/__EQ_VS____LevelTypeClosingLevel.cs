namespace Norrizo.MwAccess.TradeVariability 
{ 
///<summary>
///<para>
///<para>Represents the Package <see cref="__EQ_VS____LevelTypeClosingLevel"/> which belongs to the Shared Extension <see cref="__EQ_VS"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class __EQ_VS____LevelTypeClosingLevel : ChildBaseSharedInfoExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_VS"/> ancestor extension of the <see cref="__EQ_VS____LevelTypeClosingLevel"/> extension.
 ///</para>
 ///</summary>
 public __EQ_VS           __EQ_VS;

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_WithoutControl_WithoutValue ClosingLevel; 


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="ruleSet">Data Storage which will contain the instance of this extension class.</param>
 public __EQ_VS____LevelTypeClosingLevel(RuleSet ruleSet) : 
  base(ruleSet,"__EQ_VS____LevelTypeClosingLevel",ruleSet.__EQ_VS,"LevelTypeClosingLevel")
 {
  // No parent slot is set here; the shared parent is only referenced.
  this.__EQ_VS     = ruleSet.__EQ_VS;

 // A value-less marker: it inserts closingLevel with the fixed text "true" as the first child of
 // variance and has no control and no attributes.
 ClosingLevel = new Property_WithoutControl_WithoutValue(this,"ClosingLevel",new PropertyXmlAdapter(
                                                    new XmlAdaptingInfo[]
                                                    {
                                                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,this.__EQ_VS.variance, "closingLevel", "true", new XmlAttributeDefinition_None(),null)
                                                    
                                                    })); 


 } 
} 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="__EQ_VS____LevelTypeClosingLevel"/>.
/// </para>
/// </summary>
public class __EQ_VS____LevelTypeClosingLevel_ : TypedExtensionInstance 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_VS_"/>
 ///</para>
 ///</summary>
 public __EQ_VS_       __EQ_VS_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="__EQ_VS____LevelTypeClosingLevel"/>.
 ///</para>
 ///</summary>
 public __EQ_VS____LevelTypeClosingLevel               TypedExtension;

 /// <summary>
 /// This instance property returns the data type extension capable children within ancestor's branches.
 /// </summary>
 public I_ContributorOf__EQ_VS____LevelTypeClosingLevel_ I_ContributorOf__EQ_VS____LevelTypeClosingLevel_
 {
  // Valid only while the parent is linked; Delete clears that link.
  get
  {
   return this.__EQ_VS_._ContributorOf__EQ_VS____LevelTypeClosingLevel_;
  }
 }




 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_VS____LevelTypeClosingLevel_(__EQ_VS_ __eq_vs_) :
  base(__eq_vs_,__eq_vs_.RuleSet. __EQ_VS____LevelTypeClosingLevel)
 {
  this.__EQ_VS_    = __eq_vs_;
  // Occupies the parent's closing-level slot; it is cleared in Delete.
  this.__EQ_VS_.____LevelTypeClosingLevel_            = this;
  TypedExtension       = __eq_vs_.RuleSet.
                                    __EQ_VS____LevelTypeClosingLevel; 



 } 

 /// <summary>
 /// There is no owned property instance to delete here, because the closing level is a marker
 /// without a value.
 /// </summary>
 public override void Delete()
 {
  TypedExtension       = null;

  // Clears the parent slot while the parent reference still exists.
  this.__EQ_VS_.____LevelTypeClosingLevel_   = null;     
  this.__EQ_VS_                 = null;

  base.Delete();
 }
} 
} 
