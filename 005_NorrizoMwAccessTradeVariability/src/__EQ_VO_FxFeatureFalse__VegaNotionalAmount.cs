namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Vega Notional input for the FX feature False choice.
/// </summary>
public class __EQ_VO_FxFeatureFalse__VegaNotionalAmount : TypedPropertyInstance_Decimal
{
  public __EQ_VO_FxFeatureFalse_ __EQ_VO_FxFeatureFalse_;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeatureFalse__VegaNotionalAmount(TradeVariability.__EQ_VO_FxFeatureFalse_ __eq_vo_fxFeatureFalse_) : base(__eq_vo_fxFeatureFalse_,__eq_vo_fxFeatureFalse_.TypedExtension.VegaNotionalAmount)
  {
    this.__EQ_VO_FxFeatureFalse_ = __eq_vo_fxFeatureFalse_;
  }

  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    /// <summary>
    /// Removing link with the owning instance
    /// </summary>
    __EQ_VO_FxFeatureFalse_ = null;

    /// <summary>
    /// Common delete
    /// </summary>
    base.Delete();
  }
  

  /// <summary>
  /// An edit in the form recomputes the deal description, which therefore depends on this value.
  /// </summary>
  public override void ValueChanged_OccuringInTheGui()
  {      
    // Walks back up to __EQ_VO_; this fails once Delete has cleared the owner link.
    __EQ_VO_FxFeatureFalse_.__EQ_VO_FxFeature_.__EQ_VO_.DealDescription.Compute();
  }
}
}
