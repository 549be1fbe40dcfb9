namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Vega Notional input for the FX feature True choice.
/// </summary>
public class __EQ_VO_FxFeatureTrue__VegaNotionalAmount : TypedPropertyInstance_Decimal
{
  public __EQ_VO_FxFeatureTrue_ __EQ_VO_FxFeatureTrue_;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_FxFeatureTrue__VegaNotionalAmount(TradeVariability.__EQ_VO_FxFeatureTrue_ __eq_vo_fxFeatureTrue_) : base(__eq_vo_fxFeatureTrue_,__eq_vo_fxFeatureTrue_.TypedExtension.VegaNotionalAmount)
  {
    this.__EQ_VO_FxFeatureTrue_ = __eq_vo_fxFeatureTrue_;
  }

  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    /// <summary>
    /// Removing link with the owning instance
    /// </summary>
    __EQ_VO_FxFeatureTrue_ = null;

    /// <summary>
    /// Common delete
    /// </summary>
    base.Delete();
  }
  

  /// <summary>
  /// An edit in the form recomputes the deal description from __EQ_VO_.
  /// </summary>
  public override void ValueChanged_OccuringInTheGui()
  {      
    __EQ_VO_FxFeatureTrue_.__EQ_VO_FxFeature_.__EQ_VO_.DealDescription.Compute();
  }
}
}
