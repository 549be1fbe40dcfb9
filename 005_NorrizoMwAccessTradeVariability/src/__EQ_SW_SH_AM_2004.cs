/*
 * Defines the "2004" version extension under __EQ_SW_SH_AM. It registers itself in that parent's
 * _2004 field and declares the control-less IsReturnTotal and initialized flags.
 */
namespace Norrizo.MwAccess.TradeVariability {

public class __EQ_SW_SH_AM_2004 : MonoInheritingModeDocumentTypeExtension {
  #region Var
  public __EQ_SW_SH_AM __EQ_SW_SH_AM;

  public Property_WithoutControl_Boolean IsReturnTotal;

  public Property_WithoutControl_Boolean initialized;
  #endregion

  #region Sub
  public __EQ_SW_SH_AM_2004_ReturnTotal _ReturnTotal;
  #endregion

  #region Constructor
  /// <summary>
  /// Mono-inherits from __EQ_SW_SH_AM under code "2004", which requires that parent to be built
  /// first.
  /// </summary>
  public __EQ_SW_SH_AM_2004(RuleSet dataStorage) : base(dataStorage, "EQ_SW_SH_AM_2004", dataStorage.__EQ_SW_SH_AM, "2004")
  {
    __EQ_SW_SH_AM = dataStorage.__EQ_SW_SH_AM;
    __EQ_SW_SH_AM._2004 = this;
    IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
    initialized = new Property_WithoutControl_Boolean(this, "initialized", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
  }
  #endregion
}
}
