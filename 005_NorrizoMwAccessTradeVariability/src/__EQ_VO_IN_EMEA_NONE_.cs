namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the EMEA NONE choice, attached to the __EQ_VO_IN_EMEA_ instance.
/// </summary>
public class __EQ_VO_IN_EMEA_NONE_ : TypedExtensionInstance
{
  public __EQ_VO_IN_EMEA_ __EQ_VO_IN_EMEA_;
  public __EQ_VO_IN_EMEA_NONE TypedExtension;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_EMEA_NONE_(TradeVariability.__EQ_VO_IN_EMEA_ __eq_op_sh_emea_) : base(__eq_op_sh_emea_,__eq_op_sh_emea_.RuleSet.__EQ_VO_IN_EMEA_NONE)
  {
    this.__EQ_VO_IN_EMEA_ = __eq_op_sh_emea_;
    this.__EQ_VO_IN_EMEA_._NONE_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_IN_EMEA_NONE;
  }

  /// <summary>
  /// Common build
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_) 
  {
    // The whole EMEA crossing chain must exist first, because the constructor reads
    // _mast_.___._EQ_._VO_._IN_._EMEA_.
    TradeVariability.__EQ_VO_IN_EMEA_.Build(_mast_);
    new __EQ_VO_IN_EMEA_NONE_(_mast_.___._EQ_._VO_._IN_._EMEA_);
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
    // The tail is captured before __EQ_VO_IN_EMEA_ is set to null, because the path to it goes
    // through that field.
    _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_IN_EMEA_.__EQ_EMEA_VO_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - NONE
    /// </summary>
    this.__EQ_VO_IN_EMEA_._NONE_ = null;
    this.__EQ_VO_IN_EMEA_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();


    /// <summary>
    /// Deleting Crossing-ups as a Domain - NONE
    /// </summary>
    _mast_.___._EQ_._EMEA_._VO_._IN_.Delete();



  }

}
}
