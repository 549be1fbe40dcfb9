namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance side of the VO/IN/JP crossing; it mirrors __EQ_VO_IN_EU_ with JP in place of EU.
/// </summary>
public class __EQ_VO_IN_JP_ : TypedExtensionInstance  
{
  public __EQ_VO_IN_ __EQ_VO_IN_;
  public __EQ_IN_JP_ __EQ_IN_JP_;
  public __EQ_JP_VO_ __EQ_JP_VO_;
  public __EQ_VO_IN_JP TypedExtension;
  /// <summary>
  /// Sub-instance - NONE
  /// </summary>
  public __EQ_VO_IN_JP_NONE_ _NONE_;

/// <summary>
/// Constructor of the class
/// </summary>
 public __EQ_VO_IN_JP_(__EQ_VO_IN_ __eq_op_sh,__EQ_IN_JP_ __eq_sh_JP,__EQ_JP_VO_ __eq_JP_op) : base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VO_IN_JP) 
{
    this.__EQ_VO_IN_ = __eq_op_sh;
    this.__EQ_VO_IN_._JP_ = this;
    this.__EQ_IN_JP_ = __eq_sh_JP;
    this.__EQ_IN_JP_._VO_ = this;
    this.__EQ_JP_VO_ = __eq_JP_op;
    this.__EQ_JP_VO_._IN_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_IN_JP;
}

/// <summary>
/// Common build
/// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_) 
  {
    // The order is significant: each constructor dereferences members set by the earlier steps.
    new ___(_mast_);
    new __EQ_(_mast_.___);
    new __EQ_VO_(_mast_.___._EQ_);
    new __EQ_IN_(_mast_.___._EQ_);
    new __EQ_JP_(_mast_.___._EQ_);
    new __EQ_VO_IN_(_mast_.___._EQ_._VO_,_mast_.___._EQ_._IN_);
    new __EQ_IN_JP_(_mast_.___._EQ_._IN_,_mast_.___._EQ_._JP_);
    new __EQ_JP_VO_(_mast_.___._EQ_._JP_,_mast_.___._EQ_._VO_);
    new __EQ_VO_IN_JP_(_mast_.___._EQ_._VO_._IN_,_mast_.___._EQ_._IN_._JP_,_mast_.___._EQ_._JP_._VO_);
  }

/// <summary>
/// Common delete
/// </summary>
  public override void Delete()
  {
    // Captured before the links are cleared, because __EQ_JP_VO_ is nulled below.
    _MasterAgreementSelectingTail_ _mast_ = __EQ_JP_VO_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - VO
    /// </summary>
    this.__EQ_JP_VO_._IN_ = null;
    this.__EQ_JP_VO_ = null;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - IN
    /// </summary>
    this.__EQ_IN_JP_._VO_ = null;
    this.__EQ_IN_JP_ = null;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - JP
    /// </summary>
    this.__EQ_VO_IN_._JP_ = null;
    this.__EQ_VO_IN_ = null;

    /// <summary>
    /// Removing link with the typed extension
    /// </summary>
    TypedExtension = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();


    /// <summary>
    /// Deleting Crossing-ups as a Domain - VO
    /// </summary>
    _mast_.___._EQ_._JP_._VO_.Delete();



    /// <summary>
    /// Deleting Crossing-ups as a Domain - IN
    /// </summary>
    _mast_.___._EQ_._IN_._JP_.Delete();



    /// <summary>
    /// Deleting Crossing-ups as a Domain - JP
    /// </summary>
    _mast_.___._EQ_._VO_._IN_.Delete();



    /// <summary>
    /// Deleting the domain - JP
    /// </summary>
    _mast_.___._EQ_._JP_.Delete();


    /// <summary>
    /// Deleting the domain - IN
    /// </summary>
    _mast_.___._EQ_._IN_.Delete();


    /// <summary>
    /// Deleting the domain - VO
    /// </summary>
    _mast_.___._EQ_._VO_.Delete();


    /// <summary>
    /// Deleting the domain - EQ
    /// </summary>
    _mast_.___._EQ_.Delete();


    /// <summary>
    /// Deleting the root domain
    /// </summary>
    _mast_.___.Delete();


  }
}
}
