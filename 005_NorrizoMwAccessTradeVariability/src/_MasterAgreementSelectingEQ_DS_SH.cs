namespace Norrizo.MwAccess.TradeVariability 
{ 
 using Norrizo.MwAccess.DataSetFactory; 

///<summary>
///<para>
///<para>Represents the Master Agreement Selecting Extension <see cref="_MasterAgreementSelectingEQ_DS_SH"/> which belongs to the Extension <see cref="_MasterAgreementSelectingEQ_DS"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class _MasterAgreementSelectingEQ_DS_SH : MonoInheritingModeMasterAgreementSelectingExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="_MasterAgreementSelectingEQ_DS"/> ancestor extension of the <see cref="_MasterAgreementSelectingEQ_DS_SH"/> extension.
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS           _MasterAgreementSelectingEQ_DS;

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_Button SelectShare; 

 /// <summary>
 /// Subscription to the shared tail extension.
 /// </summary>
 public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="dataStorage">Data Storage which will contain the instance of this extension class.</param>
 public _MasterAgreementSelectingEQ_DS_SH(RuleSet dataStorage) : 
  base(dataStorage,"MasterAgreementSelectingEQ_DS_SH",dataStorage._MasterAgreementSelectingEQ_DS,"SH")
 {
  // The DS parent must be registered in the rule set before this extension is created.
  this._MasterAgreementSelectingEQ_DS     = this.RuleSet._MasterAgreementSelectingEQ_DS;
  this._MasterAgreementSelectingEQ_DS._SH      = this;

 // The button is placed relative to the EQ AreaCode property.
 SelectShare = new Property_Button(this,"SelectShare","Select Share...",new PropertyControlLayout_RelativeToUp(this._MasterAgreementSelectingEQ_DS._MasterAgreementSelectingEQ.AreaCode)); 

 // Subscribes the shared tail under the key "EQ_DS_SH"; the tail's layout starts at the top of the
 // second column, beside AreaCode.
 __subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this,this.RuleSet._MasterAgreementSelectingTail,"EQ_DS_SH",
                                                    new SharedInfoExtensionSubscribingComplement(new string[0],
                                                    new PropertyControlLayout_TopOfThe2ndColumn(new IPropertyIdentifying[] { this.RuleSet._MasterAgreementSelectingEQ.AreaCode }))); 

 } 
} 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="_MasterAgreementSelectingEQ_DS_SH"/>.
/// </para>
/// </summary>
public class _MasterAgreementSelectingEQ_DS_SH_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_ 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="_MasterAgreementSelectingEQ_DS_"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_       _MasterAgreementSelectingEQ_DS_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="_MasterAgreementSelectingEQ_DS_SH"/>.
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_SH               TypedExtension;
 /// <summary>
 ///<para>
 /// This instance property returns the property <see cref="_MasterAgreementSelectingEQ_DS_SH__SelectShare"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_SH__SelectShare SelectShare; 

 /// <summary>
 /// Holds the tail this instance creates and owns; it is deleted first in Delete.
 /// </summary>
 private _MasterAgreementSelectingTail_ _tail_;

 /// <summary>
 /// This instance property returns the root master agreement selecting instance.
 /// </summary>
 public _MasterAgreementSelecting_ _MasterAgreementSelecting_
 {
  get
  {
   return this._MasterAgreementSelectingEQ_DS_._MasterAgreementSelecting_;
  }
 }

 /// <summary>
 /// This instance property returns the tail instance contributed by this instance.
 /// </summary>
 public _MasterAgreementSelectingTail_ _Tail_
 {
  get
  {
   return _tail_;
  }
  set
  {
   _tail_ = value;
  }
 }


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public _MasterAgreementSelectingEQ_DS_SH_(_MasterAgreementSelectingEQ_DS_ _masterAgreementSelectingEQ_DS_) :
  base(_masterAgreementSelectingEQ_DS_,_masterAgreementSelectingEQ_DS_.RuleSet._MasterAgreementSelectingEQ_DS_SH)
 {
  this._MasterAgreementSelectingEQ_DS_    = _masterAgreementSelectingEQ_DS_;
  this._MasterAgreementSelectingEQ_DS_._SH_           = this;
  // Set before the button is created, because that constructor reads TypedExtension.SelectShare.
  TypedExtension       = this.RuleSet._MasterAgreementSelectingEQ_DS_SH;

   SelectShare = new _MasterAgreementSelectingEQ_DS_SH__SelectShare(this); 

   // The tail is attached to the root selecting instance, which is reached through the parent
   // chain set above.
   _Tail_ = new _MasterAgreementSelectingTail_(this._MasterAgreementSelecting_);

 } 

 public override void Delete()
 {
  // The owned tail and button are removed before the parent chain is torn down.
  _Tail_.Delete();
  _Tail_ = null;

  SelectShare.Delete();
  SelectShare = null; 

  TypedExtension       = null;

  // Deletes the DS parent, which in turn deletes upward to EQ.
  this._MasterAgreementSelectingEQ_DS_.Delete();

  this._MasterAgreementSelectingEQ_DS_._SH_   = null;     
  this._MasterAgreementSelectingEQ_DS_                 = null;

  base.Delete();
 }

 /// <summary>
 /// Creates the root, EQ, DS and then this SH node, each constructor reading the node just built.
 /// </summary>
 public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
 {
  new _MasterAgreementSelecting_(_productTypeSelecting_);

  new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);

  new _MasterAgreementSelectingEQ_DS_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);

  new _MasterAgreementSelectingEQ_DS_SH_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._DS_);
 }
} 
} 
