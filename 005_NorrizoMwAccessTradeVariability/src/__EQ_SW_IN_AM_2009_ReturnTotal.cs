/*
 * Adds an optional "ReturnTotal" supplement to the 2009 equity-swap index master-confirmation
 * extension. The rule-set class declares three checkboxes: one writes to the Swbml dividend
 * conditions on the Dividends tab, and two are kept only in the Info document. The per-document
 * instance creates one property instance per checkbox and links itself to its __EQ_SW_IN_AM_2009_
 * parent. Unlike the volatility-swap instances, its Delete leaves the parent alive.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_SW_IN_AM_2009_ReturnTotal : BaseSupplementExtensionOptional
  {
    public __EQ_SW_IN_AM_2009 __EQ_SW_IN_AM_2009 = null;
    
    public Property_CheckBox IsNOTAsSpecifiedInMasterConfirmation = null;
    public Property_CheckBox HasDeclaredCashDividendPercentage = null;
    public Property_CheckBox HasDeclaredCashEquivalentDividendPercentage = null;
    
    public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation _NOTAsSpecifiedInMasterConfirmation = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage _DeclaredCashDividendPercentage = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage _DeclaredCashEquivalentDividendPercentage = null;

    /// <summary>
    /// The last base argument, the parent's IsReturnTotal, is passed in as what switches this
    /// optional supplement on. That parent must exist in the ruleSet first.
    /// </summary>
    public __EQ_SW_IN_AM_2009_ReturnTotal(RuleSet ruleSet) : base (ruleSet, "EQ_SW_IN_AM_2009_ReturnTotal", ruleSet.__EQ_SW_IN_AM_2009, "ReturnTotal", ruleSet.__EQ_SW_IN_AM_2009.IsReturnTotal)
    {
      this.__EQ_SW_IN_AM_2009 = ruleSet.__EQ_SW_IN_AM_2009;
      this.__EQ_SW_IN_AM_2009._ReturnTotal = this; 
      // This is the only checkbox here backed by Swbml. Its element, dividendPaymentDate, is
      // inserted as the first child of the return leg's dividendConditions node. Its value comes
      // from XmlValueExtractor_ThereNotThere instead of node text.
      IsNOTAsSpecifiedInMasterConfirmation = new Property_CheckBox((Extension)this, "IsNOTAsSpecifiedInMasterConfirmation", "Is NOT as specified in MCA", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate", new XmlValueExtractor_ThereNotThere())}), new PropertyControlLayout_TopLeft(this.RuleSet.__EQ_SW._tab__Dividends), IsValuePropagatedToTradeSetLegs.False);
      // This is stored only in the Info document: it is appended as the last child of
      // __EQ_SW.info_data and read as node text. It is laid out relative to the controls above it.
      HasDeclaredCashDividendPercentage = new Property_CheckBox((Extension)this, "HasDeclaredCashDividendPercentage", "Has Declared Cash Div. %", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, RuleSet.__EQ_SW.info_data, "HasDeclaredCashDividendPercentage", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
      // This is stored the same way as the previous checkbox. None of the three is propagated to
      // trade-set legs.
      HasDeclaredCashEquivalentDividendPercentage = new Property_CheckBox((Extension)this, "HasDeclaredCashEquivalentDividendPercentage", "Has Declared Cash Equ. Div. %", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, RuleSet.__EQ_SW.info_data, "HasDeclaredCashEquivalentDividendPercentage", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
   }
  }
  public class __EQ_SW_IN_AM_2009_ReturnTotal_ : TypedExtensionInstance
  {
    public __EQ_SW_IN_AM_2009_ __EQ_SW_IN_AM_2009_ = null;
    
    public __EQ_SW_IN_AM_2009_ReturnTotal        TypedExtension = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation IsNOTAsSpecifiedInMasterConfirmation = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashDividendPercentage HasDeclaredCashDividendPercentage = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage HasDeclaredCashEquivalentDividendPercentage = null;

    public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ _NOTAsSpecifiedInMasterConfirmation_ = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_ _DeclaredCashDividendPercentage_ = null;
    public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ _DeclaredCashEquivalentDividendPercentage_ = null;

    /// <summary>
    /// The base call looks up the rule-set-level __EQ_SW_IN_AM_2009_ReturnTotal through the
    /// parent's RuleSet, so that extension must already be registered.
    /// </summary>
    public __EQ_SW_IN_AM_2009_ReturnTotal_(__EQ_SW_IN_AM_2009_ __eq_AM_SW_) : base(__eq_AM_SW_, __eq_AM_SW_.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal)
    {
      this.__EQ_SW_IN_AM_2009_ = __eq_AM_SW_;
      // This sets the parent's _ReturnTotal_ slot so the parent can reach this supplement.
      this.__EQ_SW_IN_AM_2009_._ReturnTotal_ = this; 
      TypedExtension = this.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal;
      // The property instances are created after TypedExtension is set, because their constructors
      // read definitions from it.
      IsNOTAsSpecifiedInMasterConfirmation = new __EQ_SW_IN_AM_2009_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation(this);
      HasDeclaredCashDividendPercentage = new __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashDividendPercentage(this);
      HasDeclaredCashEquivalentDividendPercentage = new __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage(this);
    }
    /// <summary>
    /// Only this instance's own property instances are deleted, and it is unlinked from the parent.
    /// The parent __EQ_SW_IN_AM_2009_ is not deleted.
    /// </summary>
    public override void Delete()
    {
      this.HasDeclaredCashDividendPercentage.Delete();
      this.HasDeclaredCashEquivalentDividendPercentage.Delete();
      this.IsNOTAsSpecifiedInMasterConfirmation.Delete();
      this.HasDeclaredCashDividendPercentage = null;
      this.HasDeclaredCashEquivalentDividendPercentage = null;
      this.IsNOTAsSpecifiedInMasterConfirmation = null;
      TypedExtension = null;
      this.__EQ_SW_IN_AM_2009_._ReturnTotal_ = null;
      this.__EQ_SW_IN_AM_2009_ = null;
      base.Delete();
    }
  }
}
