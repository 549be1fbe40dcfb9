namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the no-specific-cap choice; it has no property instances of its own.
/// </summary>
public class __EQ_VO_SpecificVolatilityCapfalse_ : TypedExtensionInstance
{
  public __EQ_VO_SpecificVolatilityCap_ __EQ_VO_SpecificVolatilityCap_;
  public __EQ_VO_SpecificVolatilityCapfalse TypedExtension;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_SpecificVolatilityCapfalse_(__EQ_VO_SpecificVolatilityCap_ __eq_vo_specificVolatilityCap_) : base(__eq_vo_specificVolatilityCap_,__eq_vo_specificVolatilityCap_.RuleSet.__EQ_VO_SpecificVolatilityCapfalse)
  {
    this.__EQ_VO_SpecificVolatilityCap_ = __eq_vo_specificVolatilityCap_;
    this.__EQ_VO_SpecificVolatilityCap_._false_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_SpecificVolatilityCapfalse;
  }

  /// <summary>
  /// Common build
  /// </summary>
  public static void Build(__EQ_VO_ __eq_vo_) 
  {
    // The cap supplement is built first, because the choice constructor reads
    // _SpecificVolatilityCap_.
    new __EQ_VO_SpecificVolatilityCap_(__eq_vo_);
    new __EQ_VO_SpecificVolatilityCapfalse_(__eq_vo_._SpecificVolatilityCap_);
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


    /// <summary>
    /// Removing link with the domain
    /// </summary>
    this.__EQ_VO_SpecificVolatilityCap_._false_ = null;
    // Cleared only after the back-link, since the back-link is reached through this field.
    this.__EQ_VO_SpecificVolatilityCap_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();

  }
}
}
