namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the FX feature False choice; it owns the Vega Notional input.
/// </summary>
public class __EQ_VO_FxFeatureFalse_ : TypedExtensionInstance
{
  public __EQ_VO_FxFeature_ __EQ_VO_FxFeature_;
  public __EQ_VO_FxFeatureFalse TypedExtension;
  /// <summary>
  /// Property - VegaNotionalAmount
  /// </summary>
  public __EQ_VO_FxFeatureFalse__VegaNotionalAmount VegaNotionalAmount;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeatureFalse_(TradeVariability.__EQ_VO_FxFeature_ __eq_vo_fxFeature_) : base(__eq_vo_fxFeature_,__eq_vo_fxFeature_.RuleSet.__EQ_VO_FxFeatureFalse)
  {
    this.__EQ_VO_FxFeature_ = __eq_vo_fxFeature_;
    this.__EQ_VO_FxFeature_._False_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_FxFeatureFalse;
    // Created last, because its base constructor reads TypedExtension.VegaNotionalAmount.
    VegaNotionalAmount = new __EQ_VO_FxFeatureFalse__VegaNotionalAmount(this);
  }

  /// <summary>
  /// Common build
  /// </summary>
  public static void Build(__EQ_VO_ __eq_vo_) 
  {
    // The parent supplement must exist before the choice, since the choice reads _FxFeature_.
    new __EQ_VO_FxFeature_(__eq_vo_);
    new __EQ_VO_FxFeatureFalse_(__eq_vo_._FxFeature_);
  }

  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    // The owned property is deleted before the links it reaches through are cleared.
    VegaNotionalAmount.Delete(); VegaNotionalAmount = null;
    /// <summary>
    /// Removing link with the typed extension
    /// </summary>
    TypedExtension = null;


    /// <summary>
    /// Removing link with the domain
    /// </summary>
    this.__EQ_VO_FxFeature_._False_ = null;
    this.__EQ_VO_FxFeature_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();

  }
}
}
