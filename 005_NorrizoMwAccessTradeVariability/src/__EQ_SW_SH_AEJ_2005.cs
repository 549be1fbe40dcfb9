/*
 * Defines the "2005" version extension under __EQ_SW_SH_AEJ. It registers itself in that parent's
 * _2005 field and declares two control-less boolean properties, IsReturnTotal and initialized.
 */
namespace Norrizo.MwAccess.TradeVariability {

public class __EQ_SW_SH_AEJ_2005 : MonoInheritingModeDocumentTypeExtension {
  #region Var
  public __EQ_SW_SH_AEJ __EQ_SW_SH_AEJ;

  public Property_WithoutControl_Boolean IsReturnTotal;

  public Property_WithoutControl_Boolean initialized;
  #endregion

  #region Sub
  public __EQ_SW_SH_AEJ_2005_ReturnTotal _ReturnTotal;
  #endregion

  #region Constructor
  /// <summary>
  /// Mono-inherits from __EQ_SW_SH_AEJ under code "2005", so that parent must already exist in
  /// dataStorage.
  /// </summary>
  public __EQ_SW_SH_AEJ_2005(RuleSet dataStorage) : base(dataStorage, "EQ_SW_SH_AEJ_2005", dataStorage.__EQ_SW_SH_AEJ, "2005")
  {
    __EQ_SW_SH_AEJ = dataStorage.__EQ_SW_SH_AEJ;
    __EQ_SW_SH_AEJ._2005 = this;
    IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
    initialized = new Property_WithoutControl_Boolean(this, "initialized", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
  }
  #endregion
}
}
