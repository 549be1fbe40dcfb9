/*
 * Adds the optional reportable-product block to the master-agreement selection: a single "ISIN"
 * text field stored under the parent's HasSwbReportableProduct node. The rule-set class declares
 * it, and the per-document instance holds one string property instance for it. That instance is
 * linked through the parent's _ReportableProduct_ slot.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class __MasterAgreementSelectingReportableProduct : BaseSupplementExtensionOptional
  {
    public _MasterAgreementSelecting _MasterAgreementSelecting = null;

    public Property_WithoutControl_WithoutValue swbReportableProduct = null;
    public Property_TextEdit_String              SwbProductId        = null;
    
    /// <summary>
    /// The parent's HasSwbReportableProduct is passed as what switches this optional block on. It
    /// is also the XML parent and the layout anchor of the ISIN field.
    /// </summary>
    public __MasterAgreementSelectingReportableProduct(RuleSet dataStorage) : base (dataStorage, "MasterAgreementSelectingReportableProduct", dataStorage._MasterAgreementSelecting, "ReportableProduct", 
    dataStorage._MasterAgreementSelecting.HasSwbReportableProduct)
    {
      this._MasterAgreementSelecting = dataStorage._MasterAgreementSelecting;
      this._MasterAgreementSelecting._ReportableProduct = this; 
      // This is appended as the last child swbProductId, with a unique productIdScheme attribute
      // set to the ISIN coding-scheme URI. The value is the element's node text.
      SwbProductId = new Property_TextEdit_String((Extension)this, "SwbProductId", "ISIN", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this._MasterAgreementSelecting.HasSwbReportableProduct, "swbProductId", new XmlAttributeDefinition_Unique("productIdScheme", "http://www.fpml.org/coding-scheme/external/instrument-id-ISIN"), new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this._MasterAgreementSelecting.HasSwbReportableProduct), IsValuePropagatedToTradeSetLegs.False);
    }
  }
  public class __MasterAgreementSelectingReportableProduct_ : TypedExtensionInstance
  {
    public _MasterAgreementSelecting_ _MasterAgreementSelecting_ = null;
    
    public __MasterAgreementSelectingReportableProduct                                  TypedExtension = null;
    public _MasterAgreementSelectingReportableProduct__SwbProductId SwbProductId = null;
    
    /// <summary>
    /// This requires the rule-set __MasterAgreementSelectingReportableProduct to exist and
    /// registers itself on the parent instance.
    /// </summary>
    public __MasterAgreementSelectingReportableProduct_(_MasterAgreementSelecting_ _masterAgreementSelecting_) : base(_masterAgreementSelecting_, _masterAgreementSelecting_.RuleSet.__MasterAgreementSelectingReportableProduct)
    {
      this._MasterAgreementSelecting_ = _masterAgreementSelecting_;
      this._MasterAgreementSelecting_._ReportableProduct_ = this; 
      TypedExtension = this.RuleSet.__MasterAgreementSelectingReportableProduct;
      // It is created after TypedExtension is set, because the property instance reads its
      // SwbProductId definition from it.
      SwbProductId = new _MasterAgreementSelectingReportableProduct__SwbProductId(this);
    }
    public override void Delete()
    {
      // The property instance is deleted and released, then TypedExtension is cleared, before the
      // base teardown.
      this.SwbProductId.Delete();
      this.SwbProductId = null;
      TypedExtension = null;
      base.Delete();
    }
  }
}
