namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 

///<summary>
///<para>
///<para>Represents the Package <see cref="__EQ_DS_SH_JP_2008"/> which belongs to the Document Type Extension <see cref="__EQ_DS_SH_JP"/> of the Money Extension <see cref="JP"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class __EQ_DS_SH_JP_2008 : MonoInheritingModeDocumentTypeExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="__EQ_DS_SH_JP"/> ancestor extension of the <see cref="__EQ_DS_SH_JP_2008"/> extension.
 ///</para>
 ///</summary>
 public __EQ_DS_SH_JP           __EQ_DS_SH_JP; 

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_WithoutControl_Boolean initialized; 


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="dataStorage">Data Storage which will contain the instance of this extension class.</param>
 public __EQ_DS_SH_JP_2008(RuleSet dataStorage) : 
  base(dataStorage,"EQ_DS_SH_JP_2008",dataStorage. __EQ_DS_SH_JP,"2008")
 {
  this.__EQ_DS_SH_JP     = dataStorage.__EQ_DS_SH_JP;
  // Makes this package reachable from its JP parent as _2008.
  this.__EQ_DS_SH_JP._2008            = this;

 // The flag has no XML mapping and no control, and it is not propagated to trade-set legs.
 initialized = new Property_WithoutControl_Boolean(this,"initialized",null,IsValuePropagatedToTradeSetLegs.False); 


 } 
} 

 

/// <summary>
/// Instance side of the 2008 package; it owns its own initialized property instance and deletes it
/// first.
/// </summary>
public class __EQ_DS_SH_JP_2008_ : TypedExtensionInstance 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_DS_SH_JP_"/>
 ///</para>
 ///</summary>
 public __EQ_DS_SH_JP_       __EQ_DS_SH_JP_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="__EQ_DS_SH_JP_2008"/>.
 ///</para>
 ///</summary>
 public __EQ_DS_SH_JP_2008               TypedExtension;
 /// <summary>
 ///<para>
 /// This instance property returns the property <see cref="__EQ_DS_SH_JP_2008__initialized"/>
 ///</para>
 ///</summary>
 public __EQ_DS_SH_JP_2008__initialized initialized; 


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_DS_SH_JP_2008_(__EQ_DS_SH_JP_ __eq_op_sh_eu_) :
  base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet. __EQ_DS_SH_JP_2008)
 {
  this.__EQ_DS_SH_JP_    = __eq_op_sh_eu_;
  this.__EQ_DS_SH_JP_._2008_           = this;
  TypedExtension       = this.RuleSet.__EQ_DS_SH_JP_2008;

   // Needs TypedExtension, set just above, because the property constructor reads
   // TypedExtension.initialized.
   initialized = new __EQ_DS_SH_JP_2008__initialized(this); 


 } 

 public static void Build(_MasterAgreementSelectingTail_ _mast_)
 {
 // Ancestors are built first; the JP parent instance must exist before the next line reads it.
 Norrizo.MwAccess.TradeVariability.__EQ_DS_SH_JP_.Build(_mast_);
 
 new __EQ_DS_SH_JP_2008_(_mast_.___. _EQ_._DS_._SH_._JP_);



}

 public override void Delete()
 {
  // The owned property is deleted before the parent links are cleared, so it still sees a complete
  // parent.
  initialized.Delete();
  initialized = null; 
  
  TypedExtension       = null;

  // Captured before the parent link is cleared, because it is reached only through that link.
  _MasterAgreementSelectingTail_    b  = this.__EQ_DS_SH_JP_.__EQ_JP_DS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;


  this.__EQ_DS_SH_JP_._2008_       = null;
  
  this.__EQ_DS_SH_JP_                 = null;
  

  base.Delete();

  // The parent is deleted after this child, the reverse of the order in Build.
  b.___._EQ_._JP_._DS_._SH_.Delete();


 }
} 
} 
