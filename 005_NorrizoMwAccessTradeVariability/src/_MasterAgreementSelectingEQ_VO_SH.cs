/*
 * Defines the single-share leaf "SH" of the volatility-swap branch. The rule-set extension adds a
 * "Select Share..." button and a tail subscription under the key "EQ_VO_SH". The per-document
 * instance owns the button instance and its own tail instance. Build links the chain root, EQ, VO
 * and then SH, in that order. Clicking the button opens the equity picker for shares and stores
 * the result in the EQ instance's ReutersCode.
 */
using System;
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingEQ_VO_SH : MonoInheritingModeMasterAgreementSelectingExtension
  {
    public _MasterAgreementSelectingEQ_VO _MasterAgreementSelectingEQ_VO = null;
    
    public Property_Button SelectShare = null;
    
    public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail = null;
    
    /// <summary>
    /// This needs the RuleSet's _MasterAgreementSelectingEQ_VO to be present; it serves as the
    /// parent and gets this object as _SH.
    /// </summary>
    public _MasterAgreementSelectingEQ_VO_SH(RuleSet dataStorage) : base (dataStorage, "MasterAgreementSelectingEQ_VO_SH", dataStorage._MasterAgreementSelectingEQ_VO, "SH")
    {
      this._MasterAgreementSelectingEQ_VO = this.RuleSet._MasterAgreementSelectingEQ_VO;
      this._MasterAgreementSelectingEQ_VO._SH = this;
      // The button sits relative to the EQ AreaCode, the same anchor that IN's "Select Index..."
      // button uses.
      SelectShare = new Property_Button(this, "SelectShare", "Select Share...", new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_VO._MasterAgreementSelectingEQ.AreaCode));
      // The subscription uses its own key "EQ_VO_SH", no strings, and a top-of-second-column
      // layout in the EQ area.
      __subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_VO_SH", new SharedInfoExtensionSubscribingComplement(new string[0], new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)));
    }
  }
  public class _MasterAgreementSelectingEQ_VO_SH_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_
  {
    public _MasterAgreementSelectingEQ_VO_ _MasterAgreementSelectingEQ_VO_ = null;
    
    public _MasterAgreementSelectingEQ_VO_SH        TypedExtension = null;
    public _MasterAgreementSelectingEQ_VO_SH__SelectShare SelectShare = null;
    public _MasterAgreementSelecting_         _MasterAgreementSelecting_ { get { return _MasterAgreementSelectingEQ_VO_._MasterAgreementSelecting_;}}
    private _MasterAgreementSelectingTail_ _tail_ = null;
    public _MasterAgreementSelectingTail_ _Tail_ {get {return _tail_;} set {_tail_ = value;}}
    
    /// <summary>
    /// Setting the VO instance's _SH_ slot makes SH the tail contributor, and it takes priority
    /// over IN if both are present.
    /// </summary>
    public _MasterAgreementSelectingEQ_VO_SH_(_MasterAgreementSelectingEQ_VO_ _masterAgreementSelectingEQ_VO_) : base(_masterAgreementSelectingEQ_VO_, _masterAgreementSelectingEQ_VO_.RuleSet._MasterAgreementSelectingEQ_VO_SH)
    {
      this._MasterAgreementSelectingEQ_VO_ = _masterAgreementSelectingEQ_VO_;
      this._MasterAgreementSelectingEQ_VO_._SH_ = this; 
      TypedExtension = this.RuleSet._MasterAgreementSelectingEQ_VO_SH;
      SelectShare = new _MasterAgreementSelectingEQ_VO_SH__SelectShare(this);
      // The tail takes the root _MasterAgreementSelecting_, reached through the VO parent, so the
      // parent chain must already be wired.
      _Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
    }
    /// <summary>
    /// Owned pieces are torn down first: the tail, then the button. Then the VO parent is deleted,
    /// which in turn deletes EQ, and finally the back-links are cleared.
    /// </summary>
    public override void Delete()
    {
      this._Tail_.Delete();
      this._Tail_ = null;
      this.SelectShare.Delete();
      this.SelectShare = null;
      TypedExtension = null;
      this._MasterAgreementSelectingEQ_VO_.Delete();
      this._MasterAgreementSelectingEQ_VO_._SH_ = null;
      this._MasterAgreementSelectingEQ_VO_ = null;
      base.Delete();
    }
    
    /// <summary>
    /// This mirrors IN's Build but ends with SH. Each step relies on the one before it, which
    /// stores its instance on the parent (_MasterAgreementSelecting_, then _EQ_, then _VO_).
    /// </summary>
    public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
    {
      new _MasterAgreementSelecting_(_productTypeSelecting_);
      new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
      new _MasterAgreementSelectingEQ_VO_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
      new _MasterAgreementSelectingEQ_VO_SH_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._VO_); 
    }
  }
  public class _MasterAgreementSelectingEQ_VO_SH__SelectShare : TypedPropertyInstance_Button 
  {
    public _MasterAgreementSelectingEQ_VO_SH_ _MasterAgreementSelectingEQ_VO_SH_ = null;
    public _MasterAgreementSelectingEQ_VO_SH__SelectShare(_MasterAgreementSelectingEQ_VO_SH_ masterAgreementSelectingEQ_VO_SH_) : base (masterAgreementSelectingEQ_VO_SH_, masterAgreementSelectingEQ_VO_SH_.TypedExtension.SelectShare)
    {
      this._MasterAgreementSelectingEQ_VO_SH_ = masterAgreementSelectingEQ_VO_SH_;
    }
    public override void Delete()
    {
      this._MasterAgreementSelectingEQ_VO_SH_ = null;
      base.Delete();
    }
    /// <summary>
    /// The only difference from IN's Click is the EquityShare mode. OK copies ReutersCode and falls
    /// through to Cancel for disposal; any other result throws without disposing.
    /// </summary>
    public override void Click()
    {
      SelectEquityForm childForm = new SelectEquityForm(Equity, Norrizo.MwAccess.TradeVariability.Typed.Forms.UnderlyingType.EquityShare, this.DocumentTypeInstance.DataStoragesDirectoryInfo);
      switch (childForm.ShowDialog())
      {
        case System.Windows.Forms.DialogResult.OK:
          // The value goes up to the EQ instance through SH → VO → EQ.
          _MasterAgreementSelectingEQ_VO_SH_._MasterAgreementSelectingEQ_VO_._MasterAgreementSelectingEQ_.ReutersCode.Value = childForm.ReutersCode;
          goto case System.Windows.Forms.DialogResult.Cancel;
        case System.Windows.Forms.DialogResult.Cancel:
          childForm.Dispose();
          break;
        default:
          throw new System.Exception();
      }
    }
  }
}
