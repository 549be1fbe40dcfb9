/*
 * Defines the three-parent extension EQ_VS_SH_AEJ and its instance, which also take part in the
 * shared VarianceCapSelecting information of __EQ_VS. The definition joins __EQ_VS_SH, __EQ_SH_AEJ
 * and __EQ_AEJ_VS, links itself back into each, and subscribes under the key "SH_AEJ". The
 * instance acts as a contributor and owns a __EQ_VS_VarianceCapSelecting_ created on the __EQ_VS_
 * reached through its VS-SH pair. Build creates the full chain below the tail, and Delete removes
 * it in reverse.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_SH_AEJ : MultiInheritingModeDocumentTypeExtension {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH __EQ_VS_SH;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_AEJ __EQ_SH_AEJ;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_AEJ_VS __EQ_AEJ_VS;
public  __EQ_VS_SH_AEJ_2007 _2007;
public  global::Norrizo.MwAccess.TradeVariability.SharedInfoExtensionSubscribing __subscribing__EQ_VS_VarianceCapSelecting;
public __EQ_VS_SH_AEJ (RuleSet ruleSet): base(ruleSet,"EQ_VS_SH_AEJ", new MultiInheritedDocumentTypeExtensionIdentification[] {
     new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VS_SH,"AEJ")
      ,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_AEJ,"VS")
      ,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_VS,"SH")
}) {
  this.__EQ_VS_SH = ruleSet.__EQ_VS_SH;
  __EQ_VS_SH._AEJ = this;
  this.__EQ_SH_AEJ = ruleSet.__EQ_SH_AEJ;
  __EQ_SH_AEJ._VS = this;
  this.__EQ_AEJ_VS = ruleSet.__EQ_AEJ_VS;
  __EQ_AEJ_VS._SH = this;
  // The key "SH_AEJ" names this combination; the other SH combinations subscribe to the same entry
  // with their own keys.
  __subscribing__EQ_VS_VarianceCapSelecting = new SharedInfoExtensionSubscribing(this,RuleSet.__EQ_VS_VarianceCapSelecting,"SH_AEJ");
  ;
}
}
public class __EQ_VS_SH_AEJ_ : TypedExtensionInstance, IContributor__of__EQ_VS_VarianceCapSelecting {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_ __EQ_VS_SH_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_AEJ_ __EQ_SH_AEJ_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_AEJ_VS_ __EQ_AEJ_VS_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_AEJ TypedExtension;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_AEJ_2007_ _2007_;
/// <summary>
/// Resolves through the VS-SH pair on every read, so it throws once __EQ_VS_SH_ has been nulled.
/// </summary>
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_ __EQ_VS_ {
  get {
    return __EQ_VS_SH_.__EQ_VS_;
  }
}
public global::Norrizo.MwAccess.TradeVariability.__EQ_VS_VarianceCapSelecting_ _VarianceCapSelecting_  {get;set;}
public __EQ_VS_SH_AEJ_ (__EQ_VS_SH_ __eq_op_sh,__EQ_SH_AEJ_ __eq_sh_AEJ,__EQ_AEJ_VS_ __eq_AEJ_op): base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VS_SH_AEJ) {
  this.__EQ_VS_SH_ = __eq_op_sh;
  __EQ_VS_SH_._AEJ_ = this;
  this.__EQ_SH_AEJ_ = __eq_sh_AEJ;
  __EQ_SH_AEJ_._VS_ = this;
  this.__EQ_AEJ_VS_ = __eq_AEJ_op;
  __EQ_AEJ_VS_._SH_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_SH_AEJ;
  // Must follow the assignment of __EQ_VS_SH_, because __EQ_VS_ reads through it.
  _VarianceCapSelecting_ = new __EQ_VS_VarianceCapSelecting_(__EQ_VS_);
}
/// <summary>
/// Uses the same bottom-up build as the other combinations, with SH and AEJ as the added parts.
/// </summary>
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  new ___(_mast_);
  new __EQ_(_mast_.___);
  new __EQ_VS_(_mast_.___._EQ_);
  new __EQ_SH_(_mast_.___._EQ_);
  new __EQ_AEJ_(_mast_.___._EQ_);
  new __EQ_VS_SH_(_mast_.___._EQ_._VS_,_mast_.___._EQ_._SH_);
  new __EQ_SH_AEJ_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._AEJ_);
  new __EQ_AEJ_VS_(_mast_.___._EQ_._AEJ_,_mast_.___._EQ_._VS_);
  new __EQ_VS_SH_AEJ_(_mast_.___._EQ_._VS_._SH_,_mast_.___._EQ_._SH_._AEJ_,_mast_.___._EQ_._AEJ_._VS_);
}
public override void Delete() {
  // Taken before __EQ_AEJ_VS_ is nulled, because the path begins there.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_AEJ_VS_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
  __EQ_AEJ_VS_._SH_ = null;
  __EQ_AEJ_VS_ = null;
  __EQ_SH_AEJ_._VS_ = null;
  __EQ_SH_AEJ_ = null;
  __EQ_VS_SH_._AEJ_ = null;
  __EQ_VS_SH_ = null;
  // Deletes the owned contributor object before the base instance is deleted.
  _VarianceCapSelecting_.Delete();
  _VarianceCapSelecting_ = null;
  TypedExtension = null;
  base.Delete();
  // Runs Build in reverse: pairs first, then single parts, then the two top nodes.
  _mstl_.___._EQ_._AEJ_._VS_.Delete();
  _mstl_.___._EQ_._SH_._AEJ_.Delete();
  _mstl_.___._EQ_._VS_._SH_.Delete();
  _mstl_.___._EQ_._AEJ_.Delete();
  _mstl_.___._EQ_._SH_.Delete();
  _mstl_.___._EQ_._VS_.Delete();
  _mstl_.___._EQ_.Delete();
  _mstl_.___.Delete();
}
}
}
