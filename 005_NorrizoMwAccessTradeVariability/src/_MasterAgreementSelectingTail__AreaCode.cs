/*
 * Area code property instance of the master agreement selecting tail; a change made in the GUI
 * refreshes the sibling MasterAgreement property of the same tail.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
  public class _MasterAgreementSelectingTail__AreaCode:TypedPropertyInstance_String {

    public _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;

    public _MasterAgreementSelectingTail__AreaCode(_MasterAgreementSelectingTail_ _masterAgreementSelectingTail_)
      :base(_masterAgreementSelectingTail_,_masterAgreementSelectingTail_.TypedExtension.AreaCode) {
      this._MasterAgreementSelectingTail_=_masterAgreementSelectingTail_;
      }

    /// <summary>
    /// Drops the back-reference before the base teardown.
    /// </summary>
    public override void Delete() {
      this._MasterAgreementSelectingTail_=null;
      base.Delete();
      }

    /// <summary>
    /// Goes through the owning tail, so it relies on Delete not having run yet.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui() {
      this._MasterAgreementSelectingTail_.MasterAgreement.Refresh();
      }


    }
  }
