/*
 * Defines the rule-set extension that inherits from __EQ_SW_SH, __EQ_SH_AEJ and __EQ_AEJ_SW. It
 * links itself into all three and holds a control-less DeltaCross flag, and its version children
 * fill the Sub fields.
 */
namespace Norrizo.MwAccess.TradeVariability {

public class __EQ_SW_SH_AEJ : MultiInheritingModeDocumentTypeExtension {
  #region Var
  public __EQ_SW_SH __EQ_SW_SH;

  public __EQ_SH_AEJ __EQ_SH_AEJ;

  public __EQ_AEJ_SW __EQ_AEJ_SW;

  public Property_WithoutControl_Boolean DeltaCross;

  public SharedInfoExtensionSubscribing __subscribing__EQ_SW_EquityOptionPercentInput;
  #endregion

  #region Sub
  public __EQ_SW_SH_AEJ_DeltaCross _DeltaCross;
  public __EQ_SW_SH_AEJ_2005 _2005;
  public __EQ_SW_SH_AEJ_2008 _2008;
  public __EQ_SW_SH_AEJ_2009 _2009;
  #endregion

  #region Constructor
  /// <summary>
  /// Registered under code "AEJ", "SW" and "SH" with the respective parents, so all three parents
  /// must exist in ruleSet first.
  /// </summary>
  public __EQ_SW_SH_AEJ(RuleSet ruleSet) : base(
    ruleSet,
    "EQ_SW_SH_AEJ",
    new MultiInheritedDocumentTypeExtensionIdentification []{
      new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SW_SH, "AEJ"),
      new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_AEJ, "SW"),
      new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_SW, "SH")
    })
  {
    __EQ_SW_SH = ruleSet.__EQ_SW_SH;
    __EQ_SW_SH._AEJ = this;
    __EQ_SH_AEJ = ruleSet.__EQ_SH_AEJ;
    __EQ_SH_AEJ._SW = this;
    __EQ_AEJ_SW = ruleSet.__EQ_AEJ_SW;
    __EQ_AEJ_SW._SH = this;
    // With no control and no XML adapter, its value is set per trade by __EQ_SW_SH_AEJ__DeltaCross
    // copying the __EQ_SW_SH flag.
    DeltaCross = new Property_WithoutControl_Boolean(this, "DeltaCross", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
  }
  #endregion
}
}
