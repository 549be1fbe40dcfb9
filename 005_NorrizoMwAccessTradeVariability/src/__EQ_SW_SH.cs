/*
 * Defines the rule-set extension that inherits from both __EQ_SW and __EQ_SH. It adds a
 * Delta-Cross tab, an integer Number of Shares field and a Delta-Cross checkbox, each mapped to
 * Swbml XML. The constructor writes itself back into both parents' fields, so both parents must
 * already exist in the RuleSet. Child extensions fill the Sub fields later.
 */
namespace Norrizo.MwAccess.TradeVariability {

public class __EQ_SW_SH : MultiInheritingModeDocumentTypeExtension {
  #region Var
  public __EQ_SW __EQ_SW;

  public __EQ_SH __EQ_SH;

  public TabPageControlManager _tab__DeltaCross;

  public Property_TextEdit_Integer NumberOfShares;

  public Property_CheckBox DeltaCross;

  public SharedInfoExtensionSubscribing __subscribing__EQ_SW_Underlyer;

  public SharedInfoExtensionSubscribing __subscribing__EQ_SW_OpenUnits;
  #endregion

  #region Sub
  /// <summary>
  /// These stay null until a child extension's constructor assigns itself here, as __EQ_SW_SH_AEJ
  /// and __EQ_SW_SH_AM do.
  /// </summary>
  public __EQ_SW_SH_DeltaCross _DeltaCross;
  public __EQ_SW_SH_AEJ _AEJ;
  public __EQ_SW_SH_AM _AM;
  public __EQ_SW_SH_EU _EU;
  public __EQ_SW_SH_JP _JP;
  #endregion

  #region Constructor
  /// <summary>
  /// Registered as a child of __EQ_SW under code "SH" and of __EQ_SH under code "SW", so
  /// dataStorage must already hold both parents.
  /// </summary>
  public __EQ_SW_SH(RuleSet dataStorage) : base(
    dataStorage,
    "EQ_SW_SH",
    new MultiInheritedDocumentTypeExtensionIdentification []{
      new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW, "SH"),
      new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "SW")
    })
  {
    __EQ_SW = dataStorage.__EQ_SW;
    __EQ_SW._SH = this;
    __EQ_SH = dataStorage.__EQ_SH;
    __EQ_SH._SW = this;
    _tab__DeltaCross = new TabPageControlManager(this, "EQ_SW_SH_DeltaCross", "Delta-Cross", 6);
    // Must be built before NumberOfShares, because that property's identification passes this
    // subscription; built afterwards, a null would be passed instead.
    __subscribing__EQ_SW_Underlyer = new SharedInfoExtensionSubscribing(
      this, RuleSet.__EQ_SW_Underlyer, base.Code, new SharedInfoExtensionSubscribingComplement(
    new string[]{"equity"}, null, null, RuleSet.__.__EQ._SW.returnLeg_underlyer_singleUnderlyer, null, null)
);
// Maps to the Swbml openUnits node placed relative to the single-underlyer node, identified
// through the underlyer subscription's underlyerType, and is laid out below the termination date
// control.
NumberOfShares = new Property_TextEdit_Integer(this, "NumberOfShares", "Number of Shares",
  new PropertyXmlAdapter(new XmlAdaptingInfo[]{
  new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW.returnLeg_underlyer_singleUnderlyer, "openUnits", new PropertyIdentification(
    new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[]{__subscribing__EQ_SW_Underlyer}), RuleSet.__EQ_SW_Underlyer.underlyerType),
      new XmlValueExtractor_NodeValue())
}), new PropertyControlLayout_RelativeToUp(__EQ_SW.returnLeg_terminationDate_adjustableDate_UnadjustedDate),
   IsValuePropagatedToTradeSetLegs.False);

      // Laid out top-left on _tab__DeltaCross, so the tab must be created before this line.
      DeltaCross = new Property_CheckBox(this, "DeltaCross", "Delta-Cross",
    new PropertyXmlAdapter(new XmlAdaptingInfo[]{
      new XmlAdaptingInfo_AfterSibling(
        TypeOfXmlDocument.Swbml,
        RuleSet._ProductTypeSelecting.swbExtendedTradeDetails,
        "swbDeltaCross",
        RuleSet._ProductTypeSelecting.MessageText,
        new XmlValueExtractor_ThereNotThere()
      )
    }),
    new PropertyControlLayout_TopLeft(_tab__DeltaCross),
    IsValuePropagatedToTradeSetLegs.False
  );
  }
  #endregion
}
}
