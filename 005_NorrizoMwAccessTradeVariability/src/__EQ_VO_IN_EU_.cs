namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance side of the VO/IN/EU crossing: it holds one link to each of the three pairwise crossing
/// instances, and each of them points back to it.
/// </summary>
public class __EQ_VO_IN_EU_ : TypedExtensionInstance  
{
  public __EQ_VO_IN_ __EQ_VO_IN_;
  public __EQ_IN_EU_ __EQ_IN_EU_;
  public __EQ_EU_VO_ __EQ_EU_VO_;
  public __EQ_VO_IN_EU TypedExtension;
  /// <summary>
  /// Sub-instance - NONE
  /// </summary>
  public __EQ_VO_IN_EU_NONE_ _NONE_;

/// <summary>
/// Constructor of the class
/// </summary>
 public __EQ_VO_IN_EU_(__EQ_VO_IN_ __eq_op_sh,__EQ_IN_EU_ __eq_sh_eu,__EQ_EU_VO_ __eq_eu_op) : base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_VO_IN_EU) 
{
    // Each back-link is set on the partner crossing instance, so that partner can reach this
    // instance under its own missing-domain name.
    this.__EQ_VO_IN_ = __eq_op_sh;
    this.__EQ_VO_IN_._EU_ = this;
    this.__EQ_IN_EU_ = __eq_sh_eu;
    this.__EQ_IN_EU_._VO_ = this;
    this.__EQ_EU_VO_ = __eq_eu_op;
    this.__EQ_EU_VO_._IN_ = this;
    // The typed extension is taken from the rule set of the instance passed to the base
    // constructor, so it refers to the same definition that base was given.
    TypedExtension = this.RuleSet.__EQ_VO_IN_EU;
}
/// <summary>
/// Common build
/// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_) 
  {
    // Builds the chain from the root downward: each constructor reads a member that the previous
    // step filled in, so the order cannot be changed.
    new ___(_mast_);
    new __EQ_(_mast_.___);
    new __EQ_VO_(_mast_.___._EQ_);
    new __EQ_IN_(_mast_.___._EQ_);
    new __EQ_EU_(_mast_.___._EQ_);
    // Each pair is passed in a fixed order; the three pairs rotate VO, IN, EU so that every
    // pairing is built exactly once.
    new __EQ_VO_IN_(_mast_.___._EQ_._VO_,_mast_.___._EQ_._IN_);
    new __EQ_IN_EU_(_mast_.___._EQ_._IN_,_mast_.___._EQ_._EU_);
    new __EQ_EU_VO_(_mast_.___._EQ_._EU_,_mast_.___._EQ_._VO_);
    new __EQ_VO_IN_EU_(_mast_.___._EQ_._VO_._IN_,_mast_.___._EQ_._IN_._EU_,_mast_.___._EQ_._EU_._VO_);
  }
/// <summary>
/// Common delete
/// </summary>
  public override void Delete()
  {
    // The tail is read before any link is cleared, because the path to it runs through
    // __EQ_EU_VO_, which is set to null below.
    _MasterAgreementSelectingTail_ _mast_ = __EQ_EU_VO_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
    /// <summary>
    /// Removing link with the typed extension
    /// </summary>
    TypedExtension = null;
    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - VO
    /// </summary>
    this.__EQ_EU_VO_._IN_ = null;
    // The back-link is cleared before the field itself, since afterwards there is no reference
    // left to reach the partner.
    this.__EQ_EU_VO_ = null;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - IN
    /// </summary>
    this.__EQ_IN_EU_._VO_ = null;
    this.__EQ_IN_EU_ = null;

    /// <summary>
    /// Removing link with the domain-Sources crossing-ups - EU
    /// </summary>
    this.__EQ_VO_IN_._EU_ = null;
    this.__EQ_VO_IN_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();


    /// <summary>
    /// Deleting Crossing-ups as a Domain - VO
    /// </summary>
    _mast_.___._EQ_._EU_._VO_.Delete();



    /// <summary>
    /// Deleting Crossing-ups as a Domain - IN
    /// </summary>
    _mast_.___._EQ_._IN_._EU_.Delete();



    /// <summary>
    /// Deleting Crossing-ups as a Domain - EU
    /// </summary>
    _mast_.___._EQ_._VO_._IN_.Delete();



    /// <summary>
    /// Deleting the domain - EU
    /// </summary>
    _mast_.___._EQ_._EU_.Delete();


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
