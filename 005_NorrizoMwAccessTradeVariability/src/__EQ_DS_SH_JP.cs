namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 

///<summary>
///<para>
///<para>Represents the Package <see cref="__EQ_DS_SH_JP"/> which belongs to the Document Type Extension <see cref="__EQ_DS_SH"/> of the Money Extension <see cref="JP"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class __EQ_DS_SH_JP : MultiInheritingModeDocumentTypeExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_DS_SH"/> ancestor extension of the <see cref="__EQ_DS_SH_JP"/> extension.
 ///</para>
 ///</summary>
 public __EQ_DS_SH           __EQ_DS_SH;
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_SH_JP"/> ancestor extension of the <see cref="__EQ_DS_SH_JP"/> extension.
 ///</para>
 ///</summary>
 public __EQ_SH_JP           __EQ_SH_JP;
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_JP_DS"/> ancestor extension of the <see cref="__EQ_DS_SH_JP"/> extension.
 ///</para>
 ///</summary>
 public __EQ_JP_DS           __EQ_JP_DS;

 /// <summary>
 /// Set by the 2008 package constructor; it stays null until that package is registered.
 /// </summary>
 public __EQ_DS_SH_JP_2008 _2008;





 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="ruleSet">Data Storage which will contain the instance of this extension class.</param>
 public __EQ_DS_SH_JP(RuleSet ruleSet) : 
  base(ruleSet,"EQ_DS_SH_JP",new Norrizo.MwAccess.TradeVariability.MultiInheritedDocumentTypeExtensionIdentification[] {
                                                                             new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_DS_SH,"JP") , 
                                                                             new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_JP,"DS") , 
                                                                             new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_DS,"SH") } 
       )
 {
  // Registers this extension with each of its three ancestors under the slot that names the
  // missing axis, so each parent can reach this combined node.
  this.__EQ_DS_SH     = ruleSet.__EQ_DS_SH;
  this.__EQ_DS_SH._JP      = this;
  this.__EQ_SH_JP     = ruleSet.__EQ_SH_JP;
  this.__EQ_SH_JP._DS      = this;
  this.__EQ_JP_DS     = ruleSet.__EQ_JP_DS;
  this.__EQ_JP_DS._SH      = this;


 } 
} 

 

/// <summary>
/// Combined instance with three parents, one for each pair of DS, SH and JP; all three must be
/// supplied and already linked into the same tree.
/// </summary>
public class __EQ_DS_SH_JP_ : TypedExtensionInstance 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_DS_SH_"/>
 ///</para>
 ///</summary>
 public __EQ_DS_SH_       __EQ_DS_SH_;
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_SH_JP_"/>
 ///</para>
 ///</summary>
 public __EQ_SH_JP_       __EQ_SH_JP_;
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_JP_DS_"/>
 ///</para>
 ///</summary>
 public __EQ_JP_DS_       __EQ_JP_DS_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="__EQ_DS_SH_JP"/>.
 ///</para>
 ///</summary>
 public __EQ_DS_SH_JP               TypedExtension;

 public __EQ_DS_SH_JP_2008_ _2008_;


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_DS_SH_JP_(__EQ_DS_SH_ __eq_op_sh,__EQ_SH_JP_ __eq_sh_JP,__EQ_JP_DS_ __eq_JP_op) :
  base(__eq_op_sh,__eq_op_sh.RuleSet. __EQ_DS_SH_JP)
 {
  this.__EQ_DS_SH_    = __eq_op_sh;
  this.__EQ_DS_SH_._JP_           = this;
  this.__EQ_SH_JP_    = __eq_sh_JP;
  this.__EQ_SH_JP_._DS_           = this;
  this.__EQ_JP_DS_    = __eq_JP_op;
  this.__EQ_JP_DS_._SH_           = this;
  // Fetched from the rule set, so the rule set's combined extension must already exist.
  TypedExtension     = this.RuleSet.__EQ_DS_SH_JP;

 } 

 /// <summary>
 /// Builds the tree from the root down. The single nodes come first, then the pair nodes that need
 /// them, then this node, which needs all three pairs.
 /// </summary>
 public static void Build(_MasterAgreementSelectingTail_ _mast_)
 {

        new ___(_mast_);

       new __EQ_(_mast_.___);

       new __EQ_DS_(_mast_.___. _EQ_);
 new __EQ_SH_(_mast_.___. _EQ_);
       new __EQ_JP_(_mast_.___. _EQ_);

       new __EQ_DS_SH_(_mast_.___. _EQ_._DS_, _mast_.___. _EQ_._SH_);
 new __EQ_SH_JP_(_mast_.___. _EQ_._SH_, _mast_.___. _EQ_._JP_);
 new __EQ_JP_DS_(_mast_.___. _EQ_._JP_, _mast_.___. _EQ_._DS_);

       // Each argument is read through the tail, so the pair instances created above must already
       // be attached.
       new __EQ_DS_SH_JP_(_mast_.___. _EQ_._DS_._SH_, _mast_.___. _EQ_._SH_._JP_, _mast_.___. _EQ_._JP_._DS_);



}

 public override void Delete()
 {
  // The tail is captured first; it is reached only through the JP/DS parent link, which is cleared
  // next.
  _MasterAgreementSelectingTail_    b  = this.__EQ_JP_DS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

  // Each parent slot is cleared before the reference to that parent, because clearing the
  // reference first would leave no way to reach the slot.
  this.__EQ_JP_DS_._SH_           = null;     
  
  this.__EQ_JP_DS_                = null;

  this.__EQ_SH_JP_._DS_           = null;     
  
  this.__EQ_SH_JP_                = null;

  this.__EQ_DS_SH_._JP_           = null;     
  
  this.__EQ_DS_SH_                = null;

  TypedExtension                  = null;
  

  base.Delete();

  // Teardown mirrors Build in reverse: pair nodes first, then single nodes, then the EQ node and
  // finally the root.
  b.___._EQ_._JP_._DS_.Delete();

  b.___._EQ_._SH_._JP_.Delete();

  b.___._EQ_._DS_._SH_.Delete();

  b.___._EQ_._JP_.Delete();

  b.___._EQ_._SH_.Delete();

  b.___._EQ_._DS_.Delete();

  b.___._EQ_.Delete();

  b.___.Delete();



 }
} 
} 
