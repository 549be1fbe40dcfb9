namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the EU NONE choice, attached to the __EQ_VO_IN_EU_ instance.
/// </summary>
public class __EQ_VO_IN_EU_NONE_ : TypedExtensionInstance
{
  public __EQ_VO_IN_EU_ __EQ_VO_IN_EU_;
  public __EQ_VO_IN_EU_NONE TypedExtension;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_EU_NONE_(TradeVariability.__EQ_VO_IN_EU_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet.__EQ_VO_IN_EU_NONE)
  {
    this.__EQ_VO_IN_EU_ = __eq_op_sh_eu_;
    this.__EQ_VO_IN_EU_._NONE_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_IN_EU_NONE;
  }

  /// <summary>
  /// Common build
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_) 
  {
    // Builds the full EU crossing chain first, so that _EU_ below is not null.
    Norrizo.MwAccess.TradeVariability.__EQ_VO_IN_EU_.Build(_mast_);
    new __EQ_VO_IN_EU_NONE_(_mast_.___._EQ_._VO_._IN_._EU_);
  }


  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    /// <summary>
    /// Removing link with the typed extension
    /// </summary>
    TypedExtension = null;
    // The tail must be read here, while the link it depends on is still set.
    _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_IN_EU_.__EQ_EU_VO_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - NONE
    /// </summary>
    this.__EQ_VO_IN_EU_._NONE_ = null;
    this.__EQ_VO_IN_EU_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();


    /// <summary>
    /// Deleting Crossing-ups as a Domain - NONE
    /// </summary>
    _mast_.___._EQ_._EU_._VO_._IN_.Delete();



  }

}
}
