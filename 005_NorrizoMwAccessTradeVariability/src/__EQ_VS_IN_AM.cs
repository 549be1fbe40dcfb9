/*
 * Defines the three-parent extension EQ_VS_IN_AM and its per-document instance. The definition
 * joins the rule-set entries __EQ_VS_IN, __EQ_IN_AM and __EQ_AM_VS, naming each parent with the
 * one part it lacks, and links itself back into each of them. The instance's Build creates the
 * whole chain of objects beneath a `_MasterAgreementSelectingTail_`, from the root down to itself.
 * Delete unlinks the instance and removes that chain again in reverse order.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_IN_AM : MultiInheritingModeDocumentTypeExtension {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN __EQ_VS_IN;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_IN_AM __EQ_IN_AM;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_AM_VS __EQ_AM_VS;
public  __EQ_VS_IN_AM_2007 _2007;
public  __EQ_VS_IN_AM_2004 _2004;
/// <summary>
/// Each parent must already be in the rule set, because the body dereferences them to set their
/// back-links.
/// </summary>
public __EQ_VS_IN_AM (RuleSet dataStorage): base(dataStorage,"EQ_VS_IN_AM", new MultiInheritedDocumentTypeExtensionIdentification[] {
     new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS_IN,"AM")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_AM,"VS")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_VS,"IN")
}) {
  this.__EQ_VS_IN = dataStorage.__EQ_VS_IN;
  __EQ_VS_IN._AM = this;
  this.__EQ_IN_AM = dataStorage.__EQ_IN_AM;
  __EQ_IN_AM._VS = this;
  this.__EQ_AM_VS = dataStorage.__EQ_AM_VS;
  __EQ_AM_VS._IN = this;
  ;
}
}
public class __EQ_VS_IN_AM_ : TypedExtensionInstance {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_ __EQ_VS_IN_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_IN_AM_ __EQ_IN_AM_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_AM_VS_ __EQ_AM_VS_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_AM TypedExtension;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_AM_2007_ _2007_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_AM_2004_ _2004_;
/// <summary>
/// Sets three mutual links, so each pair instance points to this object through the field for its
/// missing part.
/// </summary>
public __EQ_VS_IN_AM_ (__EQ_VS_IN_ __eq_op_sh,__EQ_IN_AM_ __eq_sh_am,__EQ_AM_VS_ __eq_am_op): base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VS_IN_AM) {
  this.__EQ_VS_IN_ = __eq_op_sh;
  __EQ_VS_IN_._AM_ = this;
  this.__EQ_IN_AM_ = __eq_sh_am;
  __EQ_IN_AM_._VS_ = this;
  this.__EQ_AM_VS_ = __eq_am_op;
  __EQ_AM_VS_._IN_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_IN_AM;
}
/// <summary>
/// Hides the base Build. Each line passes objects read from the chain under `_mast_` that the lines
/// above create, so the order cannot be changed.
/// </summary>
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  new ___(_mast_);
  new __EQ_(_mast_.___);
  new __EQ_VS_(_mast_.___._EQ_);
  new __EQ_IN_(_mast_.___._EQ_);
  new __EQ_AM_(_mast_.___._EQ_);
  new __EQ_VS_IN_(_mast_.___._EQ_._VS_,_mast_.___._EQ_._IN_);
  new __EQ_IN_AM_(_mast_.___._EQ_._IN_,_mast_.___._EQ_._AM_);
  new __EQ_AM_VS_(_mast_.___._EQ_._AM_,_mast_.___._EQ_._VS_);
  new __EQ_VS_IN_AM_(_mast_.___._EQ_._VS_._IN_,_mast_.___._EQ_._IN_._AM_,_mast_.___._EQ_._AM_._VS_);
}
public override void Delete() {
  // The tail is fetched through __EQ_AM_VS_ before that field is nulled, because the path starts
  // at it.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_AM_VS_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;
  __EQ_AM_VS_._IN_ = null;
  __EQ_AM_VS_ = null;
  __EQ_IN_AM_._VS_ = null;
  __EQ_IN_AM_ = null;
  __EQ_VS_IN_._AM_ = null;
  __EQ_VS_IN_ = null;
  TypedExtension = null;
  base.Delete();
  // Removes the pairs, then the single parts, then the higher nodes, reversing Build.
  _mstl_.___._EQ_._AM_._VS_.Delete();
  _mstl_.___._EQ_._IN_._AM_.Delete();
  _mstl_.___._EQ_._VS_._IN_.Delete();
  _mstl_.___._EQ_._AM_.Delete();
  _mstl_.___._EQ_._IN_.Delete();
  _mstl_.___._EQ_._VS_.Delete();
  _mstl_.___._EQ_.Delete();
  _mstl_.___.Delete();
}
}
}
