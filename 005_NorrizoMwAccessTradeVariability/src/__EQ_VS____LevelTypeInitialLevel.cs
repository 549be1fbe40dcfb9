namespace Norrizo.MwAccess.TradeVariability 
{ 
///<summary>
///<para>
///<para>Represents the Package <see cref="__EQ_VS____LevelTypeInitialLevel"/> which belongs to the Shared Extension <see cref="__EQ_VS"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class __EQ_VS____LevelTypeInitialLevel : ChildBaseSharedInfoExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_VS"/> ancestor extension of the <see cref="__EQ_VS____LevelTypeInitialLevel"/> extension.
 ///</para>
 ///</summary>
 public __EQ_VS           __EQ_VS;

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_TextEdit_Decimal InitialLevel; 


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="ruleSet">Data Storage which will contain the instance of this extension class.</param>
 public __EQ_VS____LevelTypeInitialLevel(RuleSet ruleSet) : 
  base(ruleSet,"__EQ_VS____LevelTypeInitialLevel",ruleSet.__EQ_VS,"LevelTypeInitialLevel")
 {
  // Keeps a direct reference to the shared parent; this package does not register itself in a
  // parent slot.
  this.__EQ_VS     = ruleSet.__EQ_VS;

 // Maps to an initialLevel element inserted as the first child of the variance node, with its node
 // value taken as the decimal; it is not propagated to legs.
 InitialLevel = new Property_TextEdit_Decimal(this,"InitialLevel","Initial Level",new PropertyXmlAdapter(
                                                    new XmlAdaptingInfo[]
                                                    {
                                                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,this.__EQ_VS.variance, "initialLevel", new XmlValueExtractor_NodeValue())
                                                    }), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False); 


 } 
} 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="__EQ_VS____LevelTypeInitialLevel"/>.
/// </para>
/// </summary>
public class __EQ_VS____LevelTypeInitialLevel_ : TypedExtensionInstance 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_VS_"/>
 ///</para>
 ///</summary>
 public __EQ_VS_       __EQ_VS_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="__EQ_VS____LevelTypeInitialLevel"/>.
 ///</para>
 ///</summary>
 public __EQ_VS____LevelTypeInitialLevel               TypedExtension;
 /// <summary>
 ///<para>
 /// This instance property returns the property <see cref="__EQ_VS____LevelTypeInitialLevel__InitialLevel"/>
 ///</para>
 ///</summary>
 public __EQ_VS____LevelTypeInitialLevel__InitialLevel InitialLevel; 

 /// <summary>
 /// This instance property returns the data type extension capable children within ancestor's branches.
 /// </summary>
 public I_ContributorOf__EQ_VS____LevelTypeInitialLevel_ I_ContributorOf__EQ_VS____LevelTypeInitialLevel_
 {
  // Reads the contributor stored on the parent; the parent must be set, which holds from
  // construction until Delete clears it.
  get
  {
   return this.__EQ_VS_._ContributorOf__EQ_VS____LevelTypeInitialLevel_;
  }
 }




 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_VS____LevelTypeInitialLevel_(__EQ_VS_ __eq_vs_) :
  base(__eq_vs_,__eq_vs_.RuleSet. __EQ_VS____LevelTypeInitialLevel)
 {
  this.__EQ_VS_    = __eq_vs_;
  // Occupies the parent's single initial-level slot, so a second instance on the same parent
  // replaces this link.
  this.__EQ_VS_.____LevelTypeInitialLevel_            = this;
  TypedExtension       = __eq_vs_.RuleSet.
                                    __EQ_VS____LevelTypeInitialLevel; 

   // Needs TypedExtension, set above, because the property constructor reads
   // TypedExtension.InitialLevel.
   InitialLevel = new __EQ_VS____LevelTypeInitialLevel__InitialLevel(this); 



 } 

 public override void Delete()
 {
 // The owned property goes before the parent links are cleared.
 InitialLevel.Delete();
 InitialLevel = null; 

  TypedExtension       = null;

  // Clears the parent slot before dropping the parent reference; reversing them would dereference
  // null.
  this.__EQ_VS_.____LevelTypeInitialLevel_   = null;     
  this.__EQ_VS_                 = null;

  base.Delete();
 }
} 
} 
