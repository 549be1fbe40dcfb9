/*
 * Each of two year tags, "2008" and "2005", gets three types: a RuleSet-level extension
 * definition, a per-document extension instance, and that instance's Boolean "initialized"
 * property instance. Each definition is built from a RuleSet, registers itself on the RuleSet's
 * __EQ_OP_SH_AEJ definition, and declares an "initialized" Boolean that is not propagated to trade
 * set legs. Build first builds the parent __EQ_OP_SH_AEJ_ instance, then constructs the year
 * instance, which links itself into that parent and creates its property instance. Delete runs in
 * reverse: property first, then the instance's own links, then the base, and finally a deletion
 * reached through the master agreement tail.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;

namespace Norrizo.MwAccess.TradeVariability;
public class __EQ_OP_SH_AEJ_2008 : MonoInheritingModeDocumentTypeExtension
{
  public __EQ_OP_SH_AEJ __EQ_OP_SH_AEJ;
  public Property_WithoutControl_Boolean initialized;

  public __EQ_OP_SH_AEJ_2008(RuleSet dataStorage)
    : base(dataStorage, "EQ_OP_SH_AEJ_2008", dataStorage.__EQ_OP_SH_AEJ, "2008")
  {
    this.__EQ_OP_SH_AEJ = dataStorage.__EQ_OP_SH_AEJ;
    // The parent definition holds this back-reference, which the instance constructor below reads
    // through RuleSet.__EQ_OP_SH_AEJ_2008.
    this.__EQ_OP_SH_AEJ._2008 = this;
    this.initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
  }
}

public class __EQ_OP_SH_AEJ_2008_ : TypedExtensionInstance
{
  public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;
  public __EQ_OP_SH_AEJ_2008 TypedExtension;
  public __EQ_OP_SH_AEJ_2008__initialized initialized;

  public __EQ_OP_SH_AEJ_2008_(__EQ_OP_SH_AEJ_ __eq_op_sh_eu_)
    : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_AEJ_2008)
  {
    this.__EQ_OP_SH_AEJ_ = __eq_op_sh_eu_;
    this.__EQ_OP_SH_AEJ_._2008_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_AEJ_2008;
    // Created last, because the property constructor reads TypedExtension.initialized.
    this.initialized = new __EQ_OP_SH_AEJ_2008__initialized(this);
  }

  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    // The parent must exist first, since the next line reaches it through _mast_ and the
    // constructor links into it.
    __EQ_OP_SH_AEJ_.Build(_mast_);
    new __EQ_OP_SH_AEJ_2008_(_mast_.___._EQ_._OP_._SH_._AEJ_);
  }

  public override void Delete()
  {
    this.initialized.Delete();
    this.initialized = null;
    this.TypedExtension = null;
    // Captured while __EQ_OP_SH_AEJ_ is still set, because the path starts there and that field is
    // cleared two lines down.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_SH_AEJ_.__EQ_AEJ_OP_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
    this.__EQ_OP_SH_AEJ_._2008_ = null;
    this.__EQ_OP_SH_AEJ_ = null;
    base.Delete();
    // Runs after base.Delete, on the _SH_ instance reached via _EQ_._AEJ_._OP_._SH_, a different
    // path from the one Build uses.
    _mast_.___._EQ_._AEJ_._OP_._SH_.Delete();
  }
}

public class __EQ_OP_SH_AEJ_2008__initialized : TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_AEJ_2008_ __EQ_OP_SH_AEJ_2008_;

  public __EQ_OP_SH_AEJ_2008__initialized(__EQ_OP_SH_AEJ_2008_ __eq_op_sh_eu_2008_)
    : base(__eq_op_sh_eu_2008_, __eq_op_sh_eu_2008_.TypedExtension.initialized)
  {
    this.__EQ_OP_SH_AEJ_2008_ = __eq_op_sh_eu_2008_;
  }

  public override void Delete()
  {
    this.__EQ_OP_SH_AEJ_2008_ = null;
    base.Delete();
  }

  /// <summary>
  /// The override assigns nothing, so the property keeps whatever value the base class gives it.
  /// </summary>
  public override void InitializeValue() { }
}

public class __EQ_OP_SH_AEJ_2005 : MonoInheritingModeDocumentTypeExtension
{
  public __EQ_OP_SH_AEJ __EQ_OP_SH_AEJ;
  public Property_WithoutControl_Boolean initialized;

  public __EQ_OP_SH_AEJ_2005(RuleSet dataStorage)
    : base(dataStorage, "EQ_OP_SH_AEJ_2005", dataStorage.__EQ_OP_SH_AEJ, "2005")
  {
    this.__EQ_OP_SH_AEJ = dataStorage.__EQ_OP_SH_AEJ;
    this.__EQ_OP_SH_AEJ._2005 = this;
    this.initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
  }
}

public class __EQ_OP_SH_AEJ_2005_ : TypedExtensionInstance
{
  public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;
  public __EQ_OP_SH_AEJ_2005 TypedExtension;
  public __EQ_OP_SH_AEJ_2005__initialized initialized;

  public __EQ_OP_SH_AEJ_2005_(__EQ_OP_SH_AEJ_ __eq_op_sh_eu_)
    : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_AEJ_2005)
  {
    this.__EQ_OP_SH_AEJ_ = __eq_op_sh_eu_;
    this.__EQ_OP_SH_AEJ_._2005_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_AEJ_2005;
    this.initialized = new __EQ_OP_SH_AEJ_2005__initialized(this);
  }

  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    __EQ_OP_SH_AEJ_.Build(_mast_);
    new __EQ_OP_SH_AEJ_2005_(_mast_.___._EQ_._OP_._SH_._AEJ_);
  }

  public override void Delete()
  {
    this.initialized.Delete();
    this.initialized = null;
    this.TypedExtension = null;
    // Read before __EQ_OP_SH_AEJ_ is nulled below; the rest of this type mirrors the 2008 version.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_SH_AEJ_.__EQ_AEJ_OP_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
    this.__EQ_OP_SH_AEJ_._2005_ = null;
    this.__EQ_OP_SH_AEJ_ = null;
    base.Delete();
    _mast_.___._EQ_._AEJ_._OP_._SH_.Delete();
  }
}

public class __EQ_OP_SH_AEJ_2005__initialized : TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_AEJ_2005_ __EQ_OP_SH_AEJ_2005_;

  public __EQ_OP_SH_AEJ_2005__initialized(__EQ_OP_SH_AEJ_2005_ __eq_op_sh_eu_2005_)
    : base(__eq_op_sh_eu_2005_, __eq_op_sh_eu_2005_.TypedExtension.initialized)
  {
    this.__EQ_OP_SH_AEJ_2005_ = __eq_op_sh_eu_2005_;
  }

  public override void Delete()
  {
    this.__EQ_OP_SH_AEJ_2005_ = null;
    base.Delete();
  }

  public override void InitializeValue() { }
}
