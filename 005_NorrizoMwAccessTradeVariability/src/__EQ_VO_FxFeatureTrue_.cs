namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the FX feature True choice; it owns the Vega Notional input.
/// </summary>
public class __EQ_VO_FxFeatureTrue_ : TypedExtensionInstance
{
  public __EQ_VO_FxFeature_ __EQ_VO_FxFeature_;
  public __EQ_VO_FxFeatureTrue TypedExtension;
  /// <summary>
  /// Property - VegaNotionalAmount
  /// </summary>
  public __EQ_VO_FxFeatureTrue__VegaNotionalAmount VegaNotionalAmount;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeatureTrue_(TradeVariability.__EQ_VO_FxFeature_ __eq_vo_fxFeature_) : base(__eq_vo_fxFeature_,__eq_vo_fxFeature_.RuleSet.__EQ_VO_FxFeatureTrue)
  {
    this.__EQ_VO_FxFeature_ = __eq_vo_fxFeature_;
    this.__EQ_VO_FxFeature_._True_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_FxFeatureTrue;
    // Must follow the TypedExtension assignment, which the property base constructor reads.
    VegaNotionalAmount = new __EQ_VO_FxFeatureTrue__VegaNotionalAmount(this);
  }

  /// <summary>
  /// Common build
  /// </summary>
  public static void Build(__EQ_VO_ __eq_vo_) 
  {
    // The parent supplement is created first, so that _FxFeature_ is set before it is used.
    new __EQ_VO_FxFeature_(__eq_vo_);
    new __EQ_VO_FxFeatureTrue_(__eq_vo_._FxFeature_);
  }

  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    // The owned property is deleted before this instance unlinks itself.
    VegaNotionalAmount.Delete(); VegaNotionalAmount = null;
    /// <summary>
    /// Removing link with the typed extension
    /// </summary>
    TypedExtension = null;


    /// <summary>
    /// Removing link with the domain
    /// </summary>
    this.__EQ_VO_FxFeature_._True_ = null;
    this.__EQ_VO_FxFeature_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();

  }
}
}
