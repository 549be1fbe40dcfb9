/*
 * Defines the volatility-swap branch "VO" under the equity master-agreement selection, as two
 * linked layers. _MasterAgreementSelectingEQ_VO is the rule-set-level extension: it declares two
 * value-less properties that only place Swbml elements. _MasterAgreementSelectingEQ_VO_ is the
 * per-document instance: it links to its EQ parent instance and to at most one SH or IN child, and
 * it picks the child that feeds the tail. Each constructor registers itself on its parent, so
 * parents must be built first.
 */
using System;
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingEQ_VO : MonoInheritingModeMasterAgreementSelectingExtension
  {
    public _MasterAgreementSelectingEQ _MasterAgreementSelectingEQ = null;
    
    public Property_WithoutControl_WithoutValue swVolatilitySwapTransactionSupplement = null;
    public Property_WithoutControl_WithoutValue swbVolatilitySwapDetails = null;
    
    public _MasterAgreementSelectingEQ_VO_SH _SH = null;
    public _MasterAgreementSelectingEQ_VO_IN _IN = null;
    
    /// <summary>
    /// The RuleSet must already hold _MasterAgreementSelectingEQ, because it is passed as the
    /// parent and is then given a link back to this object as _VO.
    /// </summary>
    public _MasterAgreementSelectingEQ_VO(RuleSet dataStorage) : base (dataStorage, "MasterAgreementSelectingEQ_VO", dataStorage._MasterAgreementSelectingEQ, "VO")
    {
      this._MasterAgreementSelectingEQ = this.RuleSet._MasterAgreementSelectingEQ;
      this._MasterAgreementSelectingEQ._VO = this; 
      // This property has no control and no value. Its adapter places a
      // swVolatilitySwapTransactionSupplement element under trade, after the tradeHeader sibling.
      swVolatilitySwapTransactionSupplement = new Property_WithoutControl_WithoutValue(this, "swVolatilitySwapTransactionSupplement", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.trade, "swVolatilitySwapTransactionSupplement", RuleSet._ProductTypeSelecting.tradeHeader)}));
      // Places swbVolatilitySwapDetails under swbExtendedTradeDetails, after the MessageText
      // sibling.
      swbVolatilitySwapDetails = new Property_WithoutControl_WithoutValue(this, "swbVolatilitySwapDetails", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbVolatilitySwapDetails", RuleSet._ProductTypeSelecting.MessageText)}));
    }
  }
  public class _MasterAgreementSelectingEQ_VO_ : TypedExtensionInstance
  {
    public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_ = null;
    
    public _MasterAgreementSelectingEQ_VO        TypedExtension = null;
    public _MasterAgreementSelectingEQ_VO_SH_ _SH_ = null;
    public _MasterAgreementSelectingEQ_VO_IN_ _IN_ = null;
    public _MasterAgreementSelecting_ _MasterAgreementSelecting_ { get {return _MasterAgreementSelectingEQ_._MasterAgreementSelecting_;}}
    /// <summary>
    /// SH wins when both children exist. If neither SH nor IN has registered, this throws, so read
    /// it only after a leaf instance is built.
    /// </summary>
    public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_ {get {
      if (_SH_ != null)
      {
        return _SH_;
      }
      else if (_IN_ != null)
      {
        return _IN_;
      }
      else
      {
        throw new System.Exception();
      }
    }}
    
    /// <summary>
    /// The base call needs the parent's TypedExtension._VO, which the rule-set-level VO constructor
    /// sets. That extension must therefore exist before any instance.
    /// </summary>
    public _MasterAgreementSelectingEQ_VO_(_MasterAgreementSelectingEQ_ _masterAgreementSelectingEQ_) : base(_masterAgreementSelectingEQ_, _masterAgreementSelectingEQ_.TypedExtension._VO)
    {
      this._MasterAgreementSelectingEQ_ = _masterAgreementSelectingEQ_;
      this._MasterAgreementSelectingEQ_._VO_ = this; 
      TypedExtension = this.RuleSet._MasterAgreementSelectingEQ_VO;
    }
    public override void Delete()
    {
      TypedExtension = null;
      // Delete cascades upward: removing a VO instance also deletes its EQ parent instance, and
      // only then is the parent's _VO_ link cleared.
      this._MasterAgreementSelectingEQ_.Delete();
      this._MasterAgreementSelectingEQ_._VO_ = null;
      this._MasterAgreementSelectingEQ_ = null;
      base.Delete();
    }
  }
}
