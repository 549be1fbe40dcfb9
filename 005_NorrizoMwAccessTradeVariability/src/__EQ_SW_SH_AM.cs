/*
 * Defines the rule-set extension that inherits from __EQ_SW_SH, __EQ_SH_AM and __EQ_AM_SW. It
 * links itself into each parent's _AM, _SW or _SH field, holds a control-less DeltaCross flag, and
 * has version children 2004 and 2009.
 */
namespace Norrizo.MwAccess.TradeVariability {

public class __EQ_SW_SH_AM : MultiInheritingModeDocumentTypeExtension {
  #region Var
  public __EQ_SW_SH __EQ_SW_SH;

  public __EQ_SH_AM __EQ_SH_AM;

  public __EQ_AM_SW __EQ_AM_SW;

  public Property_WithoutControl_Boolean DeltaCross;
  #endregion

  #region Sub
  public __EQ_SW_SH_AM_DeltaCross _DeltaCross;
  public __EQ_SW_SH_AM_2004 _2004;
  public __EQ_SW_SH_AM_2009 _2009;
  #endregion

  #region Constructor
  public __EQ_SW_SH_AM(RuleSet dataStorage) : base(
    dataStorage,
    "EQ_SW_SH_AM",
    new MultiInheritedDocumentTypeExtensionIdentification []{
      new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW_SH, "AM"),
      new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_AM, "SW"),
      new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_SW, "SH")
    })
  {
    __EQ_SW_SH = dataStorage.__EQ_SW_SH;
    __EQ_SW_SH._AM = this;
    __EQ_SH_AM = dataStorage.__EQ_SH_AM;
    __EQ_SH_AM._SW = this;
    __EQ_AM_SW = dataStorage.__EQ_AM_SW;
    __EQ_AM_SW._SH = this;
    // Has no control or XML adapter; per trade, __EQ_SW_SH_AM__DeltaCross copies the __EQ_SW_SH
    // Delta-Cross value into it.
    DeltaCross = new Property_WithoutControl_Boolean(this, "DeltaCross", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
  }
  #endregion
}
}
