/*
 * Per-document counterpart of the SH branch: it links itself both ways with its EQ_OP_ parent
 * instance, wraps the "Select Share..." button and creates the master agreement selecting tail
 * instance. Build assembles the whole chain from a product type selecting instance, and Delete
 * unwinds it, deleting the parent as well. Clicking the button lets the user pick an equity share
 * and copies its Reuters code into the EQ level.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using System;
using System.Windows.Forms;
using SDY=System.Windows.Forms.DialogResult;

namespace Norrizo.MwAccess.TradeVariability {
  public class _MasterAgreementSelectingEQ_OP_SH_:TypedExtensionInstance,I_ContributorOfMasterAgreementSelectingTail_ {

    public _MasterAgreementSelectingEQ_OP_ _MasterAgreementSelectingEQ_OP_;
    public _MasterAgreementSelectingEQ_OP_SH TypedExtension;
    public _MasterAgreementSelectingEQ_OP_SH__SelectShare SelectShare;
    _MasterAgreementSelectingTail_ _tail_;


    public _MasterAgreementSelectingEQ_OP_SH_(_MasterAgreementSelectingEQ_OP_ _masterAgreementSelectingEQ_OP_):base(_masterAgreementSelectingEQ_OP_
    ,_masterAgreementSelectingEQ_OP_.RuleSet._MasterAgreementSelectingEQ_OP_SH
    ) {
      // Set before the tail is created, because _MasterAgreementSelecting_ reads its value through
      // this parent.
      this._MasterAgreementSelectingEQ_OP_=_masterAgreementSelectingEQ_OP_;
      this._MasterAgreementSelectingEQ_OP_._SH_=this;


      this.TypedExtension=this.RuleSet._MasterAgreementSelectingEQ_OP_SH;
      this.SelectShare=new _MasterAgreementSelectingEQ_OP_SH__SelectShare(this);
      this._Tail_=new _MasterAgreementSelectingTail_(this._MasterAgreementSelecting_);
      }

    public override void Delete() {
      // Tears down the children first, then deletes the EQ_OP_ parent too and clears its link back
      // to this branch.
      this._Tail_.Delete();
      this._Tail_=null;

      this.SelectShare.Delete();
      this.SelectShare=null;

      this.TypedExtension=null;
      this._MasterAgreementSelectingEQ_OP_.Delete();
      this._MasterAgreementSelectingEQ_OP_._SH_=null;
      this._MasterAgreementSelectingEQ_OP_=null;
      base.Delete();
      }

    public _MasterAgreementSelecting_ _MasterAgreementSelecting_{
      get {
        return this._MasterAgreementSelectingEQ_OP_._MasterAgreementSelecting_;
        }
      }
    public _MasterAgreementSelectingTail_ _Tail_ {
      set { this._tail_=value; }
      get { return this._tail_; }
      }
    /// <summary>
    /// Creates the four levels top-down; each later constructor reaches its parent through
    /// properties of _productTypeSelecting_, so it relies on the earlier constructors having set
    /// them and the order cannot change.
    /// </summary>
    public static void Build(_ProductTypeSelecting_ _productTypeSelecting_) {
      new _MasterAgreementSelecting_(_productTypeSelecting_);
      new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
      new _MasterAgreementSelectingEQ_OP_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
      new _MasterAgreementSelectingEQ_OP_SH_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._OP_);
      }



    }

  public class _MasterAgreementSelectingEQ_OP_SH__SelectShare:TypedPropertyInstance_Button {

    public _MasterAgreementSelectingEQ_OP_SH_ _MasterAgreementSelectingEQ_OP_SH_;

    public _MasterAgreementSelectingEQ_OP_SH__SelectShare(_MasterAgreementSelectingEQ_OP_SH_ masterAgreementSelectingEQ_OP_SH_)
      :base(masterAgreementSelectingEQ_OP_SH_,masterAgreementSelectingEQ_OP_SH_.TypedExtension.SelectShare) {
      this._MasterAgreementSelectingEQ_OP_SH_=masterAgreementSelectingEQ_OP_SH_;
      }

    public override void Delete() {
      this._MasterAgreementSelectingEQ_OP_SH_=null;
      base.Delete();
      }

    /// <summary>
    /// Opens the equity selection dialog for equity shares. OK writes the chosen Reuters code into
    /// the EQ instance's ReutersCode, Cancel leaves it unchanged, and any other dialog result
    /// raises a plain Exception.
    /// </summary>
    public override void Click() {
      var selectEquityForm=new SelectEquityForm(Equity,UnderlyingType.EquityShare,this.DocumentTypeInstance.DataStoragesDirectoryInfo);
      switch(selectEquityForm.ShowDialog()) {
        case SDY.OK:
          this._MasterAgreementSelectingEQ_OP_SH_._MasterAgreementSelectingEQ_OP_._MasterAgreementSelectingEQ_.ReutersCode.Value=selectEquityForm.ReutersCode;
          selectEquityForm.Dispose();
          return;
        default:
          throw new Exception();
        case SDY.Cancel:
          selectEquityForm.Dispose();
          return;
        }
      }


    }
  }
