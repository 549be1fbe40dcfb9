namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the JP NONE choice; it owns the initialized property instance.
/// </summary>
public class __EQ_VO_IN_JP_NONE_ : TypedExtensionInstance
{
  public __EQ_VO_IN_JP_ __EQ_VO_IN_JP_;
  public __EQ_VO_IN_JP_NONE TypedExtension;
  /// <summary>
  /// Property - initialized
  /// </summary>
  public __EQ_VO_IN_JP_NONE__initialized initialized;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_JP_NONE_(TradeVariability.__EQ_VO_IN_JP_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet.__EQ_VO_IN_JP_NONE)
  {
    this.__EQ_VO_IN_JP_ = __eq_op_sh_eu_;
    this.__EQ_VO_IN_JP_._NONE_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_IN_JP_NONE;
    // Created after TypedExtension is set, because the property constructor reads
    // TypedExtension.initialized.
    initialized = new __EQ_VO_IN_JP_NONE__initialized(this);
  }

  /// <summary>
  /// Common build
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_) 
  {
    Norrizo.MwAccess.TradeVariability.__EQ_VO_IN_JP_.Build(_mast_);
    new __EQ_VO_IN_JP_NONE_(_mast_.___._EQ_._VO_._IN_._JP_);
  }


  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    // The owned property is deleted first, while its links to this instance still hold.
    initialized.Delete(); initialized = null;
    /// <summary>
    /// Removing link with the typed extension
    /// </summary>
    TypedExtension = null;
    // The tail must be read before __EQ_VO_IN_JP_ is set to null.
    _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_IN_JP_.__EQ_JP_VO_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - NONE
    /// </summary>
    this.__EQ_VO_IN_JP_._NONE_ = null;
    this.__EQ_VO_IN_JP_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();


    /// <summary>
    /// Deleting Crossing-ups as a Domain - NONE
    /// </summary>
    _mast_.___._EQ_._JP_._VO_._IN_.Delete();



  }


}
}
