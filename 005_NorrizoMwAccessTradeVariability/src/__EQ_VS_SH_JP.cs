/*
 * Defines the EQ_VS_SH_JP combination, which joins __EQ_VS_SH, __EQ_SH_JP and __EQ_JP_VS, and its
 * instance, with a single 2006 variant slot. It subscribes to the shared VarianceCapSelecting
 * entry as "SH_JP". Each instance contributes through a __EQ_VS_VarianceCapSelecting_ built on the
 * __EQ_VS_ of its VS-SH pair. Build makes the chain of objects under the tail from the root down,
 * and Delete unlinks this instance and deletes the chain upwards.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_SH_JP : MultiInheritingModeDocumentTypeExtension {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH __EQ_VS_SH;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_JP __EQ_SH_JP;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_JP_VS __EQ_JP_VS;
public  __EQ_VS_SH_JP_2006 _2006;
public  global::Norrizo.MwAccess.TradeVariability.SharedInfoExtensionSubscribing __subscribing__EQ_VS_VarianceCapSelecting;
/// <summary>
/// The identifications name each parent with its missing part: JP for __EQ_VS_SH, VS for
/// __EQ_SH_JP, and SH for __EQ_JP_VS.
/// </summary>
public __EQ_VS_SH_JP (RuleSet ruleSet): base(ruleSet,"EQ_VS_SH_JP", new MultiInheritedDocumentTypeExtensionIdentification[] {
     new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VS_SH,"JP")
      ,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_JP,"VS")
      ,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_VS,"SH")
}) {
  this.__EQ_VS_SH = ruleSet.__EQ_VS_SH;
  __EQ_VS_SH._JP = this;
  this.__EQ_SH_JP = ruleSet.__EQ_SH_JP;
  __EQ_SH_JP._VS = this;
  this.__EQ_JP_VS = ruleSet.__EQ_JP_VS;
  __EQ_JP_VS._SH = this;
  __subscribing__EQ_VS_VarianceCapSelecting = new SharedInfoExtensionSubscribing(this,RuleSet.__EQ_VS_VarianceCapSelecting,"SH_JP");
  ;
}
}
public class __EQ_VS_SH_JP_ : TypedExtensionInstance, IContributor__of__EQ_VS_VarianceCapSelecting {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_ __EQ_VS_SH_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_JP_ __EQ_SH_JP_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_JP_VS_ __EQ_JP_VS_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_JP TypedExtension;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_JP_2006_ _2006_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_ __EQ_VS_ {
  get {
    return __EQ_VS_SH_.__EQ_VS_;
  }
}
public global::Norrizo.MwAccess.TradeVariability.__EQ_VS_VarianceCapSelecting_ _VarianceCapSelecting_  {get;set;}
/// <summary>
/// Links itself into the `_JP_`, `_VS_` and `_SH_` fields of the three pairs, so each pair can
/// reach it.
/// </summary>
public __EQ_VS_SH_JP_ (__EQ_VS_SH_ __eq_op_sh,__EQ_SH_JP_ __eq_sh_JP,__EQ_JP_VS_ __eq_JP_op): base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VS_SH_JP) {
  this.__EQ_VS_SH_ = __eq_op_sh;
  __EQ_VS_SH_._JP_ = this;
  this.__EQ_SH_JP_ = __eq_sh_JP;
  __EQ_SH_JP_._VS_ = this;
  this.__EQ_JP_VS_ = __eq_JP_op;
  __EQ_JP_VS_._SH_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_SH_JP;
  _VarianceCapSelecting_ = new __EQ_VS_VarianceCapSelecting_(__EQ_VS_);
}
/// <summary>
/// The order runs from ___ through __EQ_ and the single and pair parts to this instance, and each
/// step uses objects from the lines before.
/// </summary>
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  new ___(_mast_);
  new __EQ_(_mast_.___);
  new __EQ_VS_(_mast_.___._EQ_);
  new __EQ_SH_(_mast_.___._EQ_);
  new __EQ_JP_(_mast_.___._EQ_);
  new __EQ_VS_SH_(_mast_.___._EQ_._VS_,_mast_.___._EQ_._SH_);
  new __EQ_SH_JP_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._JP_);
  new __EQ_JP_VS_(_mast_.___._EQ_._JP_,_mast_.___._EQ_._VS_);
  new __EQ_VS_SH_JP_(_mast_.___._EQ_._VS_._SH_,_mast_.___._EQ_._SH_._JP_,_mast_.___._EQ_._JP_._VS_);
}
public override void Delete() {
  // Captured first because the path starts at __EQ_JP_VS_, which is nulled next.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_JP_VS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
  __EQ_JP_VS_._SH_ = null;
  __EQ_JP_VS_ = null;
  __EQ_SH_JP_._VS_ = null;
  __EQ_SH_JP_ = null;
  __EQ_VS_SH_._JP_ = null;
  __EQ_VS_SH_ = null;
  // Deletes and drops the contributor before base.Delete.
  _VarianceCapSelecting_.Delete();
  _VarianceCapSelecting_ = null;
  TypedExtension = null;
  base.Delete();
  // Deletes the pairs, then the JP, SH and VS parts, then __EQ_ and the root.
  _mstl_.___._EQ_._JP_._VS_.Delete();
  _mstl_.___._EQ_._SH_._JP_.Delete();
  _mstl_.___._EQ_._VS_._SH_.Delete();
  _mstl_.___._EQ_._JP_.Delete();
  _mstl_.___._EQ_._SH_.Delete();
  _mstl_.___._EQ_._VS_.Delete();
  _mstl_.___._EQ_.Delete();
  _mstl_.___.Delete();
}
}
}
