using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;

namespace Norrizo.MwAccess.TradeVariability;
/// <summary>
/// 2007 EU variant. Unlike 2004 it has no initialized property, so Delete has no child to remove.
/// </summary>
public class __EQ_OP_SH_EU_2007 : MonoInheritingModeDocumentTypeExtension
{
  public __EQ_OP_SH_EU __EQ_OP_SH_EU;

  public __EQ_OP_SH_EU_2007(RuleSet dataStorage)
    : base(dataStorage, "EQ_OP_SH_EU_2007", dataStorage.__EQ_OP_SH_EU, "2007")
  {
    this.__EQ_OP_SH_EU = dataStorage.__EQ_OP_SH_EU;
    // Back-link, so the shared parent extension can reach this variant.
    this.__EQ_OP_SH_EU._2007 = this;
  }
}

public class __EQ_OP_SH_EU_2007_ : TypedExtensionInstance
{
  public __EQ_OP_SH_EU_ __EQ_OP_SH_EU_;
  public __EQ_OP_SH_EU_2007 TypedExtension;

  public __EQ_OP_SH_EU_2007_(__EQ_OP_SH_EU_ __eq_op_sh_eu_)
    : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_EU_2007)
  {
    this.__EQ_OP_SH_EU_ = __eq_op_sh_eu_;
    // Registers this instance in the parent, and Delete clears that link again.
    this.__EQ_OP_SH_EU_._2007_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_EU_2007;
  }

  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    // The parent instance must exist before this constructor runs, because the constructor reads
    // it from the tail.
    __EQ_OP_SH_EU_.Build(_mast_);
    new __EQ_OP_SH_EU_2007_(_mast_.___._EQ_._OP_._SH_._EU_);
  }

  public override void Delete()
  {
    this.TypedExtension = null;
    // The master tail must be read before __EQ_OP_SH_EU_ is set to null.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_SH_EU_.__EQ_EU_OP_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
    this.__EQ_OP_SH_EU_._2007_ = null;
    this.__EQ_OP_SH_EU_ = null;
    base.Delete();
    // Runs last and through the captured tail, because the links used to reach it have been
    // cleared above.
    _mast_.___._EQ_._EU_._OP_._SH_.Delete();
  }
}

/// <summary>
/// 2004 EU variant that carries a non-propagated initialized flag.
/// </summary>
public class __EQ_OP_SH_EU_2004 : MonoInheritingModeDocumentTypeExtension
{
  public __EQ_OP_SH_EU __EQ_OP_SH_EU;
  public Property_WithoutControl_Boolean initialized;

  public __EQ_OP_SH_EU_2004(RuleSet dataStorage)
    : base(dataStorage, "EQ_OP_SH_EU_2004", dataStorage.__EQ_OP_SH_EU, "2004")
  {
    this.__EQ_OP_SH_EU = dataStorage.__EQ_OP_SH_EU;
    this.__EQ_OP_SH_EU._2004 = this;
    // The flag's value stays with this extension and is not propagated to the trade set's legs.
    this.initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
  }
}

public class __EQ_OP_SH_EU_2004_ : TypedExtensionInstance
{
  public __EQ_OP_SH_EU_ __EQ_OP_SH_EU_;
  public __EQ_OP_SH_EU_2004 TypedExtension;
  public __EQ_OP_SH_EU_2004__initialized initialized;

  public __EQ_OP_SH_EU_2004_(__EQ_OP_SH_EU_ __eq_op_sh_eu_)
    : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_EU_2004)
  {
    this.__EQ_OP_SH_EU_ = __eq_op_sh_eu_;
    this.__EQ_OP_SH_EU_._2004_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_EU_2004;
    // Must come after TypedExtension is assigned, because the property constructor reads
    // TypedExtension.initialized.
    this.initialized = new __EQ_OP_SH_EU_2004__initialized(this);
  }

  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    __EQ_OP_SH_EU_.Build(_mast_);
    new __EQ_OP_SH_EU_2004_(_mast_.___._EQ_._OP_._SH_._EU_);
  }

  public override void Delete()
  {
    // The child property is deleted before the parent links are cleared.
    this.initialized.Delete();
    this.initialized = null;
    this.TypedExtension = null;
    // Same capture-then-unlink order as the other variants.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_SH_EU_.__EQ_EU_OP_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
    this.__EQ_OP_SH_EU_._2004_ = null;
    this.__EQ_OP_SH_EU_ = null;
    base.Delete();
    _mast_.___._EQ_._EU_._OP_._SH_.Delete();
  }
}

public class __EQ_OP_SH_EU_2004__initialized : TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_EU_2004_ __EQ_OP_SH_EU_2004_;

  public __EQ_OP_SH_EU_2004__initialized(__EQ_OP_SH_EU_2004_ __eq_op_sh_eu_2004_)
    : base(__eq_op_sh_eu_2004_, __eq_op_sh_eu_2004_.TypedExtension.initialized)
  {
    this.__EQ_OP_SH_EU_2004_ = __eq_op_sh_eu_2004_;
  }

  public override void Delete()
  {
    this.__EQ_OP_SH_EU_2004_ = null;
    base.Delete();
  }

  /// <summary>
  /// Overridden as a no-op, so no initial value is set for this property.
  /// </summary>
  public override void InitializeValue() { }
}
