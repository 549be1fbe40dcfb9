/*
 * Boolean flag property instance of the master agreement selecting tail, bound to the tail
 * definition's IsWhileSwitchingParties property; it adds only a back-reference to the owning tail,
 * which Delete clears before the base teardown.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
  public class _MasterAgreementSelectingTail__IsWhileSwitchingParties:TypedPropertyInstance_Boolean {

    public _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;

    public _MasterAgreementSelectingTail__IsWhileSwitchingParties(_MasterAgreementSelectingTail_ _masterAgreementSelectingTail_)
      :base(_masterAgreementSelectingTail_,_masterAgreementSelectingTail_.TypedExtension.IsWhileSwitchingParties) {
      this._MasterAgreementSelectingTail_=_masterAgreementSelectingTail_;
      }

    public override void Delete() {
      this._MasterAgreementSelectingTail_=null;
      base.Delete();
      }


    }
  }
