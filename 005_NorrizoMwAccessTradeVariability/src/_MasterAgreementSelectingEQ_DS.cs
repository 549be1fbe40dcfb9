namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 
 using Norrizo.MwAccess.DataSetFactory; 

///<summary>
///<para>
///<para>Represents the Master Agreement Selecting Extension <see cref="_MasterAgreementSelectingEQ_DS"/> which belongs to the Extension <see cref="_MasterAgreementSelectingEQ"/> of the Data Storage <see cref="RuleSet">Trade Variability Rules</see>.</para>
///</para>
///</summary>
public class _MasterAgreementSelectingEQ_DS : MonoInheritingModeMasterAgreementSelectingExtension 
{ 
 /// <summary>
 ///<para>
 /// Gets the <see cref="_MasterAgreementSelectingEQ"/> ancestor extension of the <see cref="_MasterAgreementSelectingEQ_DS"/> extension.
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ           _MasterAgreementSelectingEQ;

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_WithoutControl_WithoutValue dividendSwapTransactionSupplement; 

 /// <summary>
 /// Developer-defined property.
 /// </summary>
 public Property_WithoutControl_WithoutValue swbDividendSwapDetails; 

 /// <summary>
 /// Set by the SH extension's constructor; it stays null until that extension is registered.
 /// </summary>
 public _MasterAgreementSelectingEQ_DS_SH _SH;

 public _MasterAgreementSelectingEQ_DS_IN _IN;


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 /// <param name="dataStorage">Data Storage which will contain the instance of this extension class.</param>
 public _MasterAgreementSelectingEQ_DS(RuleSet dataStorage) : 
  base(dataStorage,"MasterAgreementSelectingEQ_DS",dataStorage._MasterAgreementSelectingEQ,"DS")
 {
  // The EQ parent is read from the rule set, so it must be constructed before this extension.
  this._MasterAgreementSelectingEQ     = this.RuleSet._MasterAgreementSelectingEQ;
  this._MasterAgreementSelectingEQ._DS      = this;

 // Inserts dividendSwapTransactionSupplement under the trade element, directly after tradeHeader.
 dividendSwapTransactionSupplement = new Property_WithoutControl_WithoutValue(this,"dividendSwapTransactionSupplement",new PropertyXmlAdapter(
                                                    new XmlAdaptingInfo[]
                                                    {
                                                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.RuleSet._ProductTypeSelecting.trade, "dividendSwapTransactionSupplement", this.RuleSet._ProductTypeSelecting.tradeHeader)
                                                    })); 

 // Inserts swbDividendSwapDetails under swbExtendedTradeDetails, directly after MessageText.
 swbDividendSwapDetails = new Property_WithoutControl_WithoutValue(this,"swbDividendSwapDetails",new PropertyXmlAdapter(
                                                    new XmlAdaptingInfo[]
                                                    {
                                                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbDividendSwapDetails", this.RuleSet._ProductTypeSelecting.MessageText)
                                                    })); 

 } 
} 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="_MasterAgreementSelectingEQ_DS"/>.
/// </para>
/// </summary>
public class _MasterAgreementSelectingEQ_DS_ : TypedExtensionInstance 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="_MasterAgreementSelectingEQ_"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_       _MasterAgreementSelectingEQ_;
 /// <summary>
 ///<para>
 /// This instance property returns the data type <see cref="_MasterAgreementSelectingEQ_DS"/>.
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS               TypedExtension;

 public _MasterAgreementSelectingEQ_DS_SH_ _SH_;

 public _MasterAgreementSelectingEQ_DS_IN_ _IN_;

 /// <summary>
 /// This instance property returns the root master agreement selecting instance.
 /// </summary>
 public _MasterAgreementSelecting_ _MasterAgreementSelecting_
 {
  get
  {
   return this._MasterAgreementSelectingEQ_._MasterAgreementSelecting_;
  }
 }

 /// <summary>
 /// This instance property returns the child instance which contributes the tail.
 /// </summary>
 public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_
 {
  // SH is checked before IN, so if both are set SH supplies the tail; if neither is set the getter
  // throws.
  get
  {
   if (_SH_ != null) return _SH_;
   if (_IN_ != null) return _IN_;
   throw new Exception();
  }
 }


 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public _MasterAgreementSelectingEQ_DS_(_MasterAgreementSelectingEQ_ _masterAgreementSelectingEQ_) :
  base(_masterAgreementSelectingEQ_,_masterAgreementSelectingEQ_.TypedExtension._DS)
 {
  this._MasterAgreementSelectingEQ_    = _masterAgreementSelectingEQ_;
  this._MasterAgreementSelectingEQ_._DS_           = this;
  TypedExtension       = this.RuleSet._MasterAgreementSelectingEQ_DS;

 } 

 /// <summary>
 /// The EQ parent is deleted before it is unlinked; the ordering assumes that deletion leaves this
 /// back-reference readable.
 /// </summary>
 public override void Delete()
 {
  TypedExtension       = null;

  // Deleting downward here propagates up the tree, because a DS instance cannot exist without its
  // EQ parent.
  this._MasterAgreementSelectingEQ_.Delete();

  this._MasterAgreementSelectingEQ_._DS_   = null;     
  this._MasterAgreementSelectingEQ_                 = null;

  base.Delete();
 }
} 
} 
