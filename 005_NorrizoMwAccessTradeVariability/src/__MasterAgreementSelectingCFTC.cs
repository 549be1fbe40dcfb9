/*
 * Adds the optional CFTC reporting-regime block to the master-agreement selection. The rule-set
 * class hangs its elements under the parent's HasCFTCSwbReportingRegimeInformation node: a "Within
 * Jurisdiction" checkbox, and below it a Party A/Party B combo stored as an href attribute. The
 * per-document instance links to the parent _MasterAgreementSelecting_ instance, and it creates
 * and later deletes one property instance per control. The rule-set parent must be registered
 * first.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class __MasterAgreementSelectingCFTC : BaseSupplementExtensionOptional
  {
    public _MasterAgreementSelecting _MasterAgreementSelecting = null;

    public Property_WithoutControl_WithoutValue          swbJurisdiction              = null;
    public Property_CheckBox                             SwbObligatoryReporting       = null;
    public Property_ComboBox_WithDisplayedItems_Constant SwbReportingCounterpartyReference = null;
    
    /// <summary>
    /// The parent's HasCFTCSwbReportingRegimeInformation is passed as what switches this optional
    /// block on. The same node also anchors the XML and the layout of both properties.
    /// </summary>
    public __MasterAgreementSelectingCFTC(RuleSet dataStorage) : base (dataStorage, "MasterAgreementSelectingCFTC", dataStorage._MasterAgreementSelecting, "CFTC", 
    dataStorage._MasterAgreementSelecting.HasCFTCSwbReportingRegimeInformation)
    {
      this._MasterAgreementSelecting = dataStorage._MasterAgreementSelecting;
      this._MasterAgreementSelecting._CFTC = this; 
      // This is appended as the last child swbObligatoryReporting of the regime node and read from
      // its node text.
      SwbObligatoryReporting = new Property_CheckBox((Extension)this, "SwbObligatoryReporting", "Within Jurisdiction", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this._MasterAgreementSelecting.HasCFTCSwbReportingRegimeInformation, "swbObligatoryReporting", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this._MasterAgreementSelecting.HasCFTCSwbReportingRegimeInformation), IsValuePropagatedToTradeSetLegs.False);
      // The stored values are partyA and partyB, written to a unique href attribute and shown as
      // "Party A" and "Party B". It is laid out under SwbObligatoryReporting, so that property has
      // to be constructed first.
      SwbReportingCounterpartyReference = new Property_ComboBox_WithDisplayedItems_Constant((Extension)this, "SwbReportingCounterpartyReference", "Reporting Counterparty", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this._MasterAgreementSelecting.HasCFTCSwbReportingRegimeInformation, "swbReportingCounterpartyReference", new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())}), new PropertyControlLayout_RelativeToUp(SwbObligatoryReporting), new string[]{"partyA", "partyB"}, new string[]{"Party A", "Party B"}, "partyB", IsValuePropagatedToTradeSetLegs.False);
    }
  }
  public class __MasterAgreementSelectingCFTC_ : TypedExtensionInstance
  {
    public _MasterAgreementSelecting_ _MasterAgreementSelecting_ = null;
    
    public __MasterAgreementSelectingCFTC                                  TypedExtension = null;
    public _MasterAgreementSelectingCFTC__SwbObligatoryReporting       SwbObligatoryReporting = null;
    public _MasterAgreementSelectingCFTC__SwbReportingCounterpartyReference SwbReportingCounterpartyReference = null;
    
    /// <summary>
    /// The base call looks up the rule-set __MasterAgreementSelectingCFTC through the parent's
    /// RuleSet, and the parent's _CFTC_ slot is pointed here.
    /// </summary>
    public __MasterAgreementSelectingCFTC_(_MasterAgreementSelecting_ _masterAgreementSelecting_) : base(_masterAgreementSelecting_, _masterAgreementSelecting_.RuleSet.__MasterAgreementSelectingCFTC)
    {
      this._MasterAgreementSelecting_ = _masterAgreementSelecting_;
      this._MasterAgreementSelecting_._CFTC_ = this; 
      TypedExtension = this.RuleSet.__MasterAgreementSelectingCFTC;
      // Both property constructors read definitions from TypedExtension, so it is assigned first.
      SwbObligatoryReporting = new _MasterAgreementSelectingCFTC__SwbObligatoryReporting(this);
      SwbReportingCounterpartyReference = new _MasterAgreementSelectingCFTC__SwbReportingCounterpartyReference(this);
    }
    public override void Delete()
    {
      // Each property instance is deleted and then nulled before the base teardown.
      this.SwbObligatoryReporting.Delete();
      this.SwbObligatoryReporting = null;
      this.SwbReportingCounterpartyReference.Delete();
      this.SwbReportingCounterpartyReference = null;
      TypedExtension = null;
      base.Delete();
    }
  }
}
