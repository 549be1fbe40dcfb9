namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 
 using Norrizo.MwAccess.DataSetFactory; 

///<summary>
///<para>
///<para>Represents the Master Agreement Selecting Extension <see cref="_MasterAgreementSelectingEQ_DS_IN"/> which belongs to the Extension <see cref="_MasterAgreementSelectingEQ_DS"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class _MasterAgreementSelectingEQ_DS_IN : MonoInheritingModeMasterAgreementSelectingExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="_MasterAgreementSelectingEQ_DS"/> ancestor extension of the <see cref="_MasterAgreementSelectingEQ_DS_IN"/> extension.
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS           _MasterAgreementSelectingEQ_DS;

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_Button SelectIndex; 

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
 public _MasterAgreementSelectingEQ_DS_IN(RuleSet dataStorage) : 
  base(dataStorage,"MasterAgreementSelectingEQ_DS_IN",dataStorage._MasterAgreementSelectingEQ_DS,"IN")
 {
  // The DS parent must already be registered in the rule set.
  this._MasterAgreementSelectingEQ_DS     = this.RuleSet._MasterAgreementSelectingEQ_DS;
  this._MasterAgreementSelectingEQ_DS._IN      = this;

 // Placed relative to the EQ AreaCode property, the same position as the share button.
 SelectIndex = new Property_Button(this,"SelectIndex","Select Index...",new PropertyControlLayout_RelativeToUp(this._MasterAgreementSelectingEQ_DS._MasterAgreementSelectingEQ.AreaCode)); 

 // Subscribes the same shared tail under the key "EQ_DS_IN", with the same layout as the share
 // branch.
 __subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this,this.RuleSet._MasterAgreementSelectingTail,"EQ_DS_IN",
                                                    new SharedInfoExtensionSubscribingComplement(new string[0],
                                                    new PropertyControlLayout_TopOfThe2ndColumn(new IPropertyIdentifying[] { this.RuleSet._MasterAgreementSelectingEQ.AreaCode }))); 

 } 
} 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="_MasterAgreementSelectingEQ_DS_IN"/>.
/// </para>
/// </summary>
public class _MasterAgreementSelectingEQ_DS_IN_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_ 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="_MasterAgreementSelectingEQ_DS_"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_       _MasterAgreementSelectingEQ_DS_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="_MasterAgreementSelectingEQ_DS_IN"/>.
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_IN               TypedExtension;
 /// <summary>
 ///<para>
 /// This instance property returns the property <see cref="_MasterAgreementSelectingEQ_DS_IN__SelectIndex"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_IN__SelectIndex SelectIndex; 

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
 public _MasterAgreementSelectingEQ_DS_IN_(_MasterAgreementSelectingEQ_DS_ _masterAgreementSelectingEQ_DS_) :
  base(_masterAgreementSelectingEQ_DS_,_masterAgreementSelectingEQ_DS_.RuleSet._MasterAgreementSelectingEQ_DS_IN)
 {
  this._MasterAgreementSelectingEQ_DS_    = _masterAgreementSelectingEQ_DS_;
  this._MasterAgreementSelectingEQ_DS_._IN_           = this;
  // Set before the button is created, because that constructor reads TypedExtension.SelectIndex.
  TypedExtension       = this.RuleSet._MasterAgreementSelectingEQ_DS_IN;

   SelectIndex = new _MasterAgreementSelectingEQ_DS_IN__SelectIndex(this); 

   // The tail hangs on the root selecting instance, reached through the parent chain.
   _Tail_ = new _MasterAgreementSelectingTail_(this._MasterAgreementSelecting_);

 } 

 public override void Delete()
 {
  // The owned tail and button go before the parent chain is deleted.
  _Tail_.Delete();
  _Tail_ = null;

  SelectIndex.Delete();
  SelectIndex = null; 

  TypedExtension       = null;

  // Deleting the DS parent cascades up to EQ.
  this._MasterAgreementSelectingEQ_DS_.Delete();

  this._MasterAgreementSelectingEQ_DS_._IN_   = null;     
  this._MasterAgreementSelectingEQ_DS_                 = null;

  base.Delete();
 }

 /// <summary>
 /// Builds the root, EQ and DS nodes and then the IN node, in dependency order.
 /// </summary>
 public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
 {
  new _MasterAgreementSelecting_(_productTypeSelecting_);

  new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);

  new _MasterAgreementSelectingEQ_DS_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);

  new _MasterAgreementSelectingEQ_DS_IN_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._DS_);
 }
} 
} 
