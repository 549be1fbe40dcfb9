/*
 * Defines the three-parent extension EQ_VS_IN_EU and its instance, with the same layout as the
 * other three-part combinations. The definition ties together __EQ_VS_IN, __EQ_IN_EU and
 * __EQ_EU_VS, labelling each with the part it is missing, and registers itself on them. Build on
 * the instance constructs every object from the root, through the single and pair instances, to
 * this one. Delete unlinks all pairs and deletes that chain bottom-up.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_IN_EU : MultiInheritingModeDocumentTypeExtension {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN __EQ_VS_IN;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_IN_EU __EQ_IN_EU;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_EU_VS __EQ_EU_VS;
public  __EQ_VS_IN_EU_2005 _2005;
public  __EQ_VS_IN_EU_2007 _2007;
public __EQ_VS_IN_EU (RuleSet dataStorage): base(dataStorage,"EQ_VS_IN_EU", new MultiInheritedDocumentTypeExtensionIdentification[] {
     new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS_IN,"EU")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_EU,"VS")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_VS,"IN")
}) {
  // These entries are read from the rule set, so they must be built first; a missing one fails
  // here on the back-link assignment.
  this.__EQ_VS_IN = dataStorage.__EQ_VS_IN;
  __EQ_VS_IN._EU = this;
  this.__EQ_IN_EU = dataStorage.__EQ_IN_EU;
  __EQ_IN_EU._VS = this;
  this.__EQ_EU_VS = dataStorage.__EQ_EU_VS;
  __EQ_EU_VS._IN = this;
  ;
}
}
public class __EQ_VS_IN_EU_ : TypedExtensionInstance {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_ __EQ_VS_IN_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_IN_EU_ __EQ_IN_EU_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_EU_VS_ __EQ_EU_VS_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_EU TypedExtension;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_EU_2005_ _2005_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_IN_EU_2007_ _2007_;
/// <summary>
/// The base receives the rule-set entry for this combination, looked up through the first pair's
/// RuleSet.
/// </summary>
public __EQ_VS_IN_EU_ (__EQ_VS_IN_ __eq_op_sh,__EQ_IN_EU_ __eq_sh_eu,__EQ_EU_VS_ __eq_eu_op): base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VS_IN_EU) {
  this.__EQ_VS_IN_ = __eq_op_sh;
  __EQ_VS_IN_._EU_ = this;
  this.__EQ_IN_EU_ = __eq_sh_eu;
  __EQ_IN_EU_._VS_ = this;
  this.__EQ_EU_VS_ = __eq_eu_op;
  __EQ_EU_VS_._IN_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_IN_EU;
}
/// <summary>
/// The arguments at each step are fields reached through `_mast_`. The three-part instance, for
/// example, takes `_VS_._IN_`, `_IN_._EU_` and `_EU_._VS_`, so it must come after the three pair
/// lines.
/// </summary>
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  new ___(_mast_);
  new __EQ_(_mast_.___);
  new __EQ_VS_(_mast_.___._EQ_);
  new __EQ_IN_(_mast_.___._EQ_);
  new __EQ_EU_(_mast_.___._EQ_);
  new __EQ_VS_IN_(_mast_.___._EQ_._VS_,_mast_.___._EQ_._IN_);
  new __EQ_IN_EU_(_mast_.___._EQ_._IN_,_mast_.___._EQ_._EU_);
  new __EQ_EU_VS_(_mast_.___._EQ_._EU_,_mast_.___._EQ_._VS_);
  new __EQ_VS_IN_EU_(_mast_.___._EQ_._VS_._IN_,_mast_.___._EQ_._IN_._EU_,_mast_.___._EQ_._EU_._VS_);
}
public override void Delete() {
  // The tail path starts at __EQ_EU_VS_, so it is read before the links are cleared.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_EU_VS_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
  TypedExtension = null;
  __EQ_EU_VS_._IN_ = null;
  __EQ_EU_VS_ = null;
  __EQ_IN_EU_._VS_ = null;
  __EQ_IN_EU_ = null;
  __EQ_VS_IN_._EU_ = null;
  __EQ_VS_IN_ = null;
  base.Delete();
  // The deletion order runs Build backwards: pairs, then single parts, then the two top nodes.
  _mstl_.___._EQ_._EU_._VS_.Delete();
  _mstl_.___._EQ_._IN_._EU_.Delete();
  _mstl_.___._EQ_._VS_._IN_.Delete();
  _mstl_.___._EQ_._EU_.Delete();
  _mstl_.___._EQ_._IN_.Delete();
  _mstl_.___._EQ_._VS_.Delete();
  _mstl_.___._EQ_.Delete();
  _mstl_.___.Delete();
}
}
}
