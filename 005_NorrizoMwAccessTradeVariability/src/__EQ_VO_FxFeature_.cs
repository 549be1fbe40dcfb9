namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the FX feature supplement; at most one of _True_ and _False_ is expected to be set.
/// </summary>
public class __EQ_VO_FxFeature_ : TypedExtensionInstance  
{
  public __EQ_VO_ __EQ_VO_;
  public __EQ_VO_FxFeature TypedExtension;
  /// <summary>
  /// Supplement instance - True
  /// </summary>
  public __EQ_VO_FxFeatureTrue_ _True_;
  /// <summary>
  /// Supplement instance - False
  /// </summary>
  public __EQ_VO_FxFeatureFalse_ _False_;

/// <summary>
/// Constructor of the class
/// </summary>
 public __EQ_VO_FxFeature_(__EQ_VO_ __eq_vo_) : base(__eq_vo_,__eq_vo_.RuleSet.__EQ_VO_FxFeature)
{
    // The back-link is what Build in the True and False classes reads as _FxFeature_.
    this.__EQ_VO_ = __eq_vo_;
    this.__EQ_VO_._FxFeature_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_FxFeature;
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
    this.__EQ_VO_._FxFeature_ = null;
    this.__EQ_VO_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();

  }
}
}
