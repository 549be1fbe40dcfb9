namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 

///<summary>
///<para>
///<para>Represents the Package <see cref="__EQ_DS_SH_EU_2006"/> which belongs to the Document Type Extension <see cref="__EQ_DS_SH_EU"/> of the Money Extension <see cref="EU"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class __EQ_DS_SH_EU_2006 : MonoInheritingModeDocumentTypeExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_DS_SH_EU"/> ancestor extension of the <see cref="__EQ_DS_SH_EU_2006"/> extension.
 ///</para>
 ///</summary>
 public __EQ_DS_SH_EU           __EQ_DS_SH_EU; 




 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="dataStorage">Data Storage which will contain the instance of this extension class.</param>
 public __EQ_DS_SH_EU_2006(RuleSet dataStorage) : 
  base(dataStorage,"EQ_DS_SH_EU_2006",dataStorage. __EQ_DS_SH_EU,"2006")
 {
  // Registers this package on its parent extension so the parent can reach its 2006 child; the
  // parent must already exist in the rule set, or this dereference fails.
  this.__EQ_DS_SH_EU     = dataStorage.__EQ_DS_SH_EU;
  this.__EQ_DS_SH_EU._2006            = this;

 } 
} 

 

/// <summary>
/// Instance side of the 2006 package, hung under an existing EU parent instance and linked back to
/// it through the parent's _2006_ slot.
/// </summary>
public class __EQ_DS_SH_EU_2006_ : TypedExtensionInstance 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_DS_SH_EU_"/>
 ///</para>
 ///</summary>
 public __EQ_DS_SH_EU_       __EQ_DS_SH_EU_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="__EQ_DS_SH_EU_2006"/>.
 ///</para>
 ///</summary>
 public __EQ_DS_SH_EU_2006               TypedExtension;




 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_DS_SH_EU_2006_(__EQ_DS_SH_EU_ __eq_op_sh_eu_) :
  base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet. __EQ_DS_SH_EU_2006)
 {
  this.__EQ_DS_SH_EU_    = __eq_op_sh_eu_;
  this.__EQ_DS_SH_EU_._2006_           = this;
  // Taken from the rule set rather than from the parent, so the rule set's 2006 extension must be
  // built before any instance is created.
  TypedExtension       = this.RuleSet.__EQ_DS_SH_EU_2006;

 } 

 public static void Build(_MasterAgreementSelectingTail_ _mast_)
 {
 // Builds the whole ancestor chain first, because the constructor below reads the EU parent
 // instance through the tail and would fail if it were missing.
 Norrizo.MwAccess.TradeVariability.__EQ_DS_SH_EU_.Build(_mast_);
 
 new __EQ_DS_SH_EU_2006_(_mast_.___. _EQ_._DS_._SH_._EU_);



}

 public override void Delete()
 {
  
  TypedExtension       = null;

  // The tail must be captured before the parent links are cleared below, since it is reached only
  // through them.
  _MasterAgreementSelectingTail_    b  = this.__EQ_DS_SH_EU_.__EQ_EU_DS_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;


  // Unlinks from the parent before clearing the parent reference; reversing the two lines would
  // dereference null.
  this.__EQ_DS_SH_EU_._2006_       = null;
  
  this.__EQ_DS_SH_EU_                 = null;
  

  base.Delete();

  // Deletes the EU parent only after this child is gone, walking the same path that Build used.
  b.___._EQ_._EU_._DS_._SH_.Delete();


 }
} 
} 
