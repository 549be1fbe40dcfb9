namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the level type supplement; at most one of the ClosingLevel and InitialLevel choices
/// hangs under it.
/// </summary>
public class __EQ_VO_LevelType_ : TypedExtensionInstance  
{
  public __EQ_VO_ __EQ_VO_;
  public __EQ_VO_LevelType TypedExtension;
  /// <summary>
  /// Supplement instance - ClosingLevel
  /// </summary>
  public __EQ_VO_LevelTypeClosingLevel_ _ClosingLevel_;
  /// <summary>
  /// Supplement instance - InitialLevel
  /// </summary>
  public __EQ_VO_LevelTypeInitialLevel_ _InitialLevel_;

/// <summary>
/// Constructor of the class
/// </summary>
 public __EQ_VO_LevelType_(__EQ_VO_ __eq_vo_) : base(__eq_vo_,__eq_vo_.RuleSet.__EQ_VO_LevelType)
{
    // The back-link on __EQ_VO_ is how the domain finds this supplement; Delete clears it before
    // base.Delete().
    this.__EQ_VO_ = __eq_vo_;
    this.__EQ_VO_._LevelType_ = this;
    TypedExtension = this.RuleSet.__EQ_VO_LevelType;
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
    this.__EQ_VO_._LevelType_ = null;
    this.__EQ_VO_ = null;

    /// <summary>
    /// Common Delete
    /// </summary>
    base.Delete();

  }
}
}
