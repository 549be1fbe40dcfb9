/*
 * Defines the EQ_VS_SH_EU combination of __EQ_VS_SH, __EQ_SH_EU and __EQ_EU_VS, and its instance.
 * Unlike the SH combinations that subscribe to VarianceCapSelecting, this one subscribes to the
 * shared VarianceCap entry. It also adds a HasVarianceCap property mapped to a `varianceCap`
 * element in Swbml documents. Each instance contributes through a __EQ_VS_VarianceCap_ on the
 * __EQ_VS_ of its VS-SH pair. Build creates the full chain beneath the tail, and Delete removes it
 * in reverse.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability {
public class __EQ_VS_SH_EU : MultiInheritingModeDocumentTypeExtension {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH __EQ_VS_SH;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_EU __EQ_SH_EU;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_EU_VS __EQ_EU_VS;
public  Property_WithoutControl_WithoutValue HasVarianceCap;
public  __EQ_VS_SH_EU_2005 _2005;
public  __EQ_VS_SH_EU_2007 _2007;
public  global::Norrizo.MwAccess.TradeVariability.SharedInfoExtensionSubscribing __subscribing__EQ_VS_VarianceCap;
public __EQ_VS_SH_EU (RuleSet dataStorage): base(dataStorage,"EQ_VS_SH_EU", new MultiInheritedDocumentTypeExtensionIdentification[] {
     new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS_SH,"EU")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_EU,"VS")
      ,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_VS,"SH")
}) {
  this.__EQ_VS_SH = dataStorage.__EQ_VS_SH;
  __EQ_VS_SH._EU = this;
  this.__EQ_SH_EU = dataStorage.__EQ_SH_EU;
  __EQ_SH_EU._VS = this;
  this.__EQ_EU_VS = dataStorage.__EQ_EU_VS;
  __EQ_EU_VS._SH = this;
  // Built after __EQ_EU_VS is assigned, because its adapter reads `variance` and `ExpectedN` from
  // __EQ_EU_VS.__EQ_VS. The single XmlAdaptingInfo_AfterSibling entry ties the property to a
  // `varianceCap` element with the value "true" in Swbml documents, placed relative to the
  // `variance` definition, with no XML attribute involved.
  HasVarianceCap = new Property_WithoutControl_WithoutValue(this,"HasVarianceCap",new PropertyXmlAdapter(new XmlAdaptingInfo[] {
    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,__EQ_EU_VS.__EQ_VS.variance,"varianceCap","true",new XmlAttributeDefinition_None(),__EQ_EU_VS.__EQ_VS.ExpectedN,null)
  }));
  // Subscribes to VarianceCap, not VarianceCapSelecting, under the key "SH_EU". This matches the
  // contributor interface the instance implements.
  __subscribing__EQ_VS_VarianceCap = new SharedInfoExtensionSubscribing(this,RuleSet.__EQ_VS_VarianceCap,"SH_EU");
  ;
}
}
public class __EQ_VS_SH_EU_ : TypedExtensionInstance, IContributor__of__EQ_VS_VarianceCap {
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_ __EQ_VS_SH_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_SH_EU_ __EQ_SH_EU_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_EU_VS_ __EQ_EU_VS_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_EU TypedExtension;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_EU_2005_ _2005_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_SH_EU_2007_ _2007_;
public  global::Norrizo.MwAccess.TradeVariability.__EQ_VS_ __EQ_VS_ {
  get {
    return __EQ_VS_SH_.__EQ_VS_;
  }
}
public global::Norrizo.MwAccess.TradeVariability.__EQ_VS_VarianceCap_ _VarianceCap_  {get;set;}
public __EQ_VS_SH_EU_ (__EQ_VS_SH_ __eq_op_sh,__EQ_SH_EU_ __eq_sh_eu,__EQ_EU_VS_ __eq_eu_op): base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VS_SH_EU) {
  this.__EQ_VS_SH_ = __eq_op_sh;
  __EQ_VS_SH_._EU_ = this;
  this.__EQ_SH_EU_ = __eq_sh_eu;
  __EQ_SH_EU_._VS_ = this;
  this.__EQ_EU_VS_ = __eq_eu_op;
  __EQ_EU_VS_._SH_ = this;
  this.TypedExtension = RuleSet.__EQ_VS_SH_EU;
  // Must come after __EQ_VS_SH_ is set, because __EQ_VS_ resolves through it.
  _VarianceCap_ = new __EQ_VS_VarianceCap_(__EQ_VS_);
}
new public static void Build(_MasterAgreementSelectingTail_ _mast_) {
  new ___(_mast_);
  new __EQ_(_mast_.___);
  new __EQ_VS_(_mast_.___._EQ_);
  new __EQ_SH_(_mast_.___._EQ_);
  new __EQ_EU_(_mast_.___._EQ_);
  new __EQ_VS_SH_(_mast_.___._EQ_._VS_,_mast_.___._EQ_._SH_);
  new __EQ_SH_EU_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._EU_);
  new __EQ_EU_VS_(_mast_.___._EQ_._EU_,_mast_.___._EQ_._VS_);
  new __EQ_VS_SH_EU_(_mast_.___._EQ_._VS_._SH_,_mast_.___._EQ_._SH_._EU_,_mast_.___._EQ_._EU_._VS_);
}
public override void Delete() {
  // Fetched through __EQ_EU_VS_ while that link is still set.
  _MasterAgreementSelectingTail_ _mstl_ = this.__EQ_EU_VS_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
  // Unlike the other SH combinations, the contributor is deleted before any link is cleared, so
  // __EQ_VS_ can still be read at this point.
  _VarianceCap_.Delete();
  _VarianceCap_ = null;
  TypedExtension = null;
  __EQ_EU_VS_._SH_ = null;
  __EQ_EU_VS_ = null;
  __EQ_SH_EU_._VS_ = null;
  __EQ_SH_EU_ = null;
  __EQ_VS_SH_._EU_ = null;
  __EQ_VS_SH_ = null;
  base.Delete();
  // Removes pairs, single parts and top nodes in the reverse of Build.
  _mstl_.___._EQ_._EU_._VS_.Delete();
  _mstl_.___._EQ_._SH_._EU_.Delete();
  _mstl_.___._EQ_._VS_._SH_.Delete();
  _mstl_.___._EQ_._EU_.Delete();
  _mstl_.___._EQ_._SH_.Delete();
  _mstl_.___._EQ_._VS_.Delete();
  _mstl_.___._EQ_.Delete();
  _mstl_.___.Delete();
}
}
}
