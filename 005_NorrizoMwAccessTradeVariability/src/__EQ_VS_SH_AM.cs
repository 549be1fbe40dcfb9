/*
 * Defines the EQ_VS_SH_AM combination of __EQ_VS_SH, __EQ_SH_AM and __EQ_AM_VS, and its instance,
 * with slots for 2007 and 2004 variants. Like the other SH combinations it subscribes to the
 * shared VarianceCapSelecting entry, here as "SH_AM". Each instance contributes through a
 * __EQ_VS_VarianceCapSelecting_ built on the __EQ_VS_ reached through its VS-SH pair. Build
 * constructs the chain of root, single, pair and three-part objects under the tail, and Delete
 * takes it apart in the opposite order.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_SH_AM : MultiInheritingModeDocumentTypeExtension {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH __EQ_VS_SH;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_AM __EQ_SH_AM;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_AM_VS __EQ_AM_VS;
public  __EQ_VS_SH_AM_2007 _2007;
public  __EQ_VS_SH_AM_2004 _2004;
public  global::Norrizo.MwAccess.TradeVariability.SharedInfoExtensionSubscribing __subscribing__EQ_VS_VarianceCapSelecting;
/// <summary>
/// Each parent is paired with the part it lacks; for example, __EQ_SH_AM gets "VS".
/// </summary>
public __EQ_VS_SH_AM (RuleSet dataStorage): base(dataStorage,"EQ_VS_SH_AM", new MultiInheritedDocumentTypeExtensionIdentification[] {
     new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS_SH,"AM")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_AM,"VS")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_VS,"SH")
}) {
  this.__EQ_VS_SH = dataStorage.__EQ_VS_SH;
  __EQ_VS_SH._AM = this;
  this.__EQ_SH_AM = dataStorage.__EQ_SH_AM;
  __EQ_SH_AM._VS = this;
  this.__EQ_AM_VS = dataStorage.__EQ_AM_VS;
  __EQ_AM_VS._SH = this;
  // The key "SH_AM" sets this subscriber apart from the SH_AEJ, SH_JP and other subscribers of the
  // same entry.
  __subscribing__EQ_VS_VarianceCapSelecting = new SharedInfoExtensionSubscribing(this,RuleSet.__EQ_VS_VarianceCapSelecting,"SH_AM");
  ;
}
}
public class __EQ_VS_SH_AM_ : TypedExtensionInstance, IContributor__of__EQ_VS_VarianceCapSelecting {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_ __EQ_VS_SH_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_AM_ __EQ_SH_AM_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_AM_VS_ __EQ_AM_VS_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_AM TypedExtension;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_AM_2007_ _2007_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_AM_2004_ _2004_;
/// <summary>
/// Not stored: each read goes through __EQ_VS_SH_, so it is valid only while that link is set.
/// </summary>
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_ __EQ_VS_ {
  get {
    return __EQ_VS_SH_.__EQ_VS_;
  }
}
public global::Norrizo.MwAccess.TradeVariability.__EQ_VS_VarianceCapSelecting_ _VarianceCapSelecting_  {get;set;}
public __EQ_VS_SH_AM_ (__EQ_VS_SH_ __eq_op_sh,__EQ_SH_AM_ __eq_sh_am,__EQ_AM_VS_ __eq_am_op): base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VS_SH_AM) {
  this.__EQ_VS_SH_ = __eq_op_sh;
  __EQ_VS_SH_._AM_ = this;
  this.__EQ_SH_AM_ = __eq_sh_am;
  __EQ_SH_AM_._VS_ = this;
  this.__EQ_AM_VS_ = __eq_am_op;
  __EQ_AM_VS_._SH_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_SH_AM;
  // Created last, after __EQ_VS_SH_ is assigned, because the __EQ_VS_ argument is read through it.
  _VarianceCapSelecting_ = new __EQ_VS_VarianceCapSelecting_(__EQ_VS_);
}
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  new ___(_mast_);
  new __EQ_(_mast_.___);
  new __EQ_VS_(_mast_.___._EQ_);
  new __EQ_SH_(_mast_.___._EQ_);
  new __EQ_AM_(_mast_.___._EQ_);
  new __EQ_VS_SH_(_mast_.___._EQ_._VS_,_mast_.___._EQ_._SH_);
  new __EQ_SH_AM_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._AM_);
  new __EQ_AM_VS_(_mast_.___._EQ_._AM_,_mast_.___._EQ_._VS_);
  new __EQ_VS_SH_AM_(_mast_.___._EQ_._VS_._SH_,_mast_.___._EQ_._SH_._AM_,_mast_.___._EQ_._AM_._VS_);
}
public override void Delete() {
  // Follows the path from the AM-VS pair up to the tail and keeps it in a local before the pair
  // links are cleared.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_AM_VS_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;
  __EQ_AM_VS_._SH_ = null;
  __EQ_AM_VS_ = null;
  __EQ_SH_AM_._VS_ = null;
  __EQ_SH_AM_ = null;
  __EQ_VS_SH_._AM_ = null;
  __EQ_VS_SH_ = null;
  // The contributor object is deleted and released before the instance itself goes through
  // base.Delete.
  _VarianceCapSelecting_.Delete();
  _VarianceCapSelecting_ = null;
  TypedExtension = null;
  base.Delete();
  // Removes the objects Build created, last-created first.
  _mstl_.___._EQ_._AM_._VS_.Delete();
  _mstl_.___._EQ_._SH_._AM_.Delete();
  _mstl_.___._EQ_._VS_._SH_.Delete();
  _mstl_.___._EQ_._AM_.Delete();
  _mstl_.___._EQ_._SH_.Delete();
  _mstl_.___._EQ_._VS_.Delete();
  _mstl_.___._EQ_.Delete();
  _mstl_.___.Delete();
}
}
}
