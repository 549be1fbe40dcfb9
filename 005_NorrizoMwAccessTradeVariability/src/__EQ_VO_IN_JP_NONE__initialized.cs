namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the initialized flag for one JP NONE instance.
/// </summary>
public class __EQ_VO_IN_JP_NONE__initialized : TypedPropertyInstance_Boolean
{
  public __EQ_VO_IN_JP_NONE_ __EQ_VO_IN_JP_NONE_;

  /// <summary>
  /// Constructor of the class
  /// </summary>
  public __EQ_VO_IN_JP_NONE__initialized(TradeVariability.__EQ_VO_IN_JP_NONE_ __eq_op_sh_eu_none_) : base(__eq_op_sh_eu_none_,__eq_op_sh_eu_none_.TypedExtension.initialized)
  {
    // Keeps the owner only to reach it later; the base constructor has already bound the
    // definition through TypedExtension.initialized.
    this.__EQ_VO_IN_JP_NONE_ = __eq_op_sh_eu_none_;
  }


  /// <summary>
  /// Common delete
  /// </summary>
  public override void Delete()
  {
    /// <summary>
    /// Removing link with the owning instance
    /// </summary>
    __EQ_VO_IN_JP_NONE_ = null;

    /// <summary>
    /// Common delete
    /// </summary>
    base.Delete();
  }
  
  /// <summary>
  /// Initializing the value of the property
  /// </summary>
  public override void InitializeValue()
  {
  }
}
}
