/*
 * Attaches a 2007 sub-instance to an existing __EQ_VS_IN_AEJ_ instance. The sub-instance carries a
 * Boolean `initialized` property instance bound to the matching rule-set definition. Build first
 * runs the parent's Build, then hangs the new object on the parent reached through `_mast_`.
 * Delete removes the property, clears the links and finally deletes the parent instance.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_IN_AEJ_2007_ : TypedExtensionInstance {
public  __EQ_VS_IN_AEJ_ __EQ_VS_IN_AEJ_; 
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_AEJ_2007 TypedExtension;
public  __EQ_VS_IN_AEJ_2007__initialized initialized;
public __EQ_VS_IN_AEJ_2007_ (__EQ_VS_IN_AEJ_ __eq_op_sh_eu_): base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet.__EQ_VS_IN_AEJ_2007) {
  this.__EQ_VS_IN_AEJ_ = __eq_op_sh_eu_;
  // Registers itself in the parent's `_2007_` slot, which Delete clears again.
  this.__EQ_VS_IN_AEJ_._2007_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_IN_AEJ_2007;
  // Must follow the TypedExtension assignment, because the property constructor reads
  // `TypedExtension.initialized`.
  initialized = new __EQ_VS_IN_AEJ_2007__initialized(this);
}
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  __EQ_VS_IN_AEJ_.Build(_mast_);
  new __EQ_VS_IN_AEJ_2007_(_mast_.___._EQ_._VS_._IN_._AEJ_);
}
public override void Delete() {
  initialized.Delete();
  initialized = null;
  TypedExtension = null;
  // Captured before the parent link is nulled below, because the path runs through it.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_VS_IN_AEJ_.__EQ_AEJ_VS_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
  this.__EQ_VS_IN_AEJ_._2007_ = null;
  this.__EQ_VS_IN_AEJ_ = null;
  base.Delete();
  _mstl_.___._EQ_._AEJ_._VS_._IN_.Delete();
}
}
public class __EQ_VS_IN_AEJ_2007__initialized : TypedPropertyInstance_Boolean {
public  __EQ_VS_IN_AEJ_2007_ __EQ_VS_IN_AEJ_2007_;
public __EQ_VS_IN_AEJ_2007__initialized (__EQ_VS_IN_AEJ_2007_ __eq_op_sh_eu_2007_): base(__eq_op_sh_eu_2007_,__eq_op_sh_eu_2007_.TypedExtension.initialized) {
  this.__EQ_VS_IN_AEJ_2007_ = __eq_op_sh_eu_2007_;
}
public override void Delete() {
  this.__EQ_VS_IN_AEJ_2007_ = null;
  base.Delete();
}
public override void InitializeValue() {
}
}
}
