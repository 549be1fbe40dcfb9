/*
 * Defines the equity-index leaf "IN" of the volatility-swap branch. The rule-set extension adds a
 * "Select Index..." button and subscribes to the shared master-agreement tail under the key
 * "EQ_VO_IN". The per-document instance owns the button instance and its own tail instance. Build
 * creates the whole chain from the root to this leaf. A button click opens an equity picker in
 * index mode and copies the chosen ReutersCode into the EQ instance.
 */
using System;
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingEQ_VO_IN : MonoInheritingModeMasterAgreementSelectingExtension
  {
    public _MasterAgreementSelectingEQ_VO _MasterAgreementSelectingEQ_VO = null;
    
    public Property_Button SelectIndex = null;
    
    public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail = null;
    
    /// <summary>
    /// The RuleSet's _MasterAgreementSelectingEQ_VO must already exist: it is the parent, and it
    /// receives this object as _IN.
    /// </summary>
    public _MasterAgreementSelectingEQ_VO_IN(RuleSet dataStorage) : base (dataStorage, "MasterAgreementSelectingEQ_VO_IN", dataStorage._MasterAgreementSelectingEQ_VO, "IN")
    {
      this._MasterAgreementSelectingEQ_VO = this.RuleSet._MasterAgreementSelectingEQ_VO;
      this._MasterAgreementSelectingEQ_VO._IN = this;
      // The button is laid out below the EQ extension's AreaCode, the same anchor the SH leaf's
      // button uses.
      SelectIndex = new Property_Button(this, "SelectIndex", "Select Index...", new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_VO._MasterAgreementSelectingEQ.AreaCode));
      // The subscription passes an empty string array and lays out its controls at the top of the
      // second column of the EQ area.
      __subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_VO_IN", new SharedInfoExtensionSubscribingComplement(new string[0], new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)));
    }
  }
  public class _MasterAgreementSelectingEQ_VO_IN_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_
  {
    public _MasterAgreementSelectingEQ_VO_ _MasterAgreementSelectingEQ_VO_ = null;
    
    public _MasterAgreementSelectingEQ_VO_IN        TypedExtension = null;
    public _MasterAgreementSelectingEQ_VO_IN__SelectIndex SelectIndex = null;
    public _MasterAgreementSelecting_  _MasterAgreementSelecting_ { get { return _MasterAgreementSelectingEQ_VO_._MasterAgreementSelecting_;}}
    private _MasterAgreementSelectingTail_ _tail_ = null;
    public _MasterAgreementSelectingTail_ _Tail_ {get {return _tail_;} set {_tail_ = value;}}
    
    /// <summary>
    /// This is created after the VO instance, whose _IN_ slot it fills. It is what makes the VO
    /// instance's contributor getter return this leaf.
    /// </summary>
    public _MasterAgreementSelectingEQ_VO_IN_(_MasterAgreementSelectingEQ_VO_ _masterAgreementSelectingEQ_VO_) : base(_masterAgreementSelectingEQ_VO_, _masterAgreementSelectingEQ_VO_.RuleSet._MasterAgreementSelectingEQ_VO_IN)
    {
      this._MasterAgreementSelectingEQ_VO_ = _masterAgreementSelectingEQ_VO_;
      this._MasterAgreementSelectingEQ_VO_._IN_ = this; 
      TypedExtension = this.RuleSet._MasterAgreementSelectingEQ_VO_IN;
      SelectIndex = new _MasterAgreementSelectingEQ_VO_IN__SelectIndex(this);
      // The tail is built from the root _MasterAgreementSelecting_, reached through the VO and EQ
      // parents, so that chain must be linked before this line runs.
      _Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
    }
    /// <summary>
    /// Owned parts go first (the tail, then the button). Then the parent's Delete runs, which
    /// cascades up to EQ, and last the links are cleared.
    /// </summary>
    public override void Delete()
    {
      this._Tail_.Delete();
      this._Tail_ = null;
      this.SelectIndex.Delete();
      this.SelectIndex = null;
      TypedExtension = null;
      this._MasterAgreementSelectingEQ_VO_.Delete();
      this._MasterAgreementSelectingEQ_VO_._IN_ = null;
      this._MasterAgreementSelectingEQ_VO_ = null;
      base.Delete();
    }

    /// <summary>
    /// The order is required: each constructor registers itself on its parent. For example, the
    /// fourth line can reach _EQ_._VO_ only because the third has just set it.
    /// </summary>
    public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
    {
      new _MasterAgreementSelecting_(_productTypeSelecting_);
      new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
      new _MasterAgreementSelectingEQ_VO_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
      new _MasterAgreementSelectingEQ_VO_IN_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._VO_); 
    }
  }
  public class _MasterAgreementSelectingEQ_VO_IN__SelectIndex : TypedPropertyInstance_Button 
  {
    public _MasterAgreementSelectingEQ_VO_IN_ _MasterAgreementSelectingEQ_VO_IN_ = null;
    public _MasterAgreementSelectingEQ_VO_IN__SelectIndex(_MasterAgreementSelectingEQ_VO_IN_ masterAgreementSelectingEQ_VO_IN_) : base (masterAgreementSelectingEQ_VO_IN_, masterAgreementSelectingEQ_VO_IN_.TypedExtension.SelectIndex)
    {
      this._MasterAgreementSelectingEQ_VO_IN_ = masterAgreementSelectingEQ_VO_IN_;
    }
    public override void Delete()
    {
      this._MasterAgreementSelectingEQ_VO_IN_ = null;
      base.Delete();
    }
    /// <summary>
    /// OK writes the picked ReutersCode and then jumps to the Cancel case, so the form is disposed
    /// on both paths. Any other dialog result throws and skips Dispose.
    /// </summary>
    public override void Click()
    {
      SelectEquityForm childForm = new SelectEquityForm(Equity, Norrizo.MwAccess.TradeVariability.Typed.Forms.UnderlyingType.EquityIndex, this.DocumentTypeInstance.DataStoragesDirectoryInfo);
      switch (childForm.ShowDialog())
      {
        case System.Windows.Forms.DialogResult.OK:
          // The path runs IN instance → VO instance → EQ instance, so the code lands on the EQ
          // level and is shared with the SH leaf.
          _MasterAgreementSelectingEQ_VO_IN_._MasterAgreementSelectingEQ_VO_._MasterAgreementSelectingEQ_.ReutersCode.Value = childForm.ReutersCode;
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
