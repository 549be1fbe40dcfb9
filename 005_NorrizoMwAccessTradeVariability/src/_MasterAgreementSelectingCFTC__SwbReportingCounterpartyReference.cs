/*
 * Wraps the CFTC block's SwbReportingCounterpartyReference combo-box definition as a constant
 * item-list property instance. It keeps a back-reference to its __MasterAgreementSelectingCFTC_
 * owner for the instance's lifetime, and Delete clears it.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingCFTC__SwbReportingCounterpartyReference : TypedPropertyInstance_ItemList_Constant 
  {
    public __MasterAgreementSelectingCFTC_ __MasterAgreementSelectingCFTC_ = null;
    /// <summary>
    /// The base call reads owner.TypedExtension.SwbReportingCounterpartyReference, so the owner's
    /// TypedExtension must already be assigned. The CFTC instance constructor assigns it before
    /// building this.
    /// </summary>
    public _MasterAgreementSelectingCFTC__SwbReportingCounterpartyReference(__MasterAgreementSelectingCFTC_ __masterAgreementSelectingCFTC_) : base (__masterAgreementSelectingCFTC_, __masterAgreementSelectingCFTC_.TypedExtension.SwbReportingCounterpartyReference)
    {
      this.__MasterAgreementSelectingCFTC_ = __masterAgreementSelectingCFTC_;
    }
    public override void Delete()
    {
      // The owner link is cleared before base.Delete.
      this.__MasterAgreementSelectingCFTC_ = null;
      base.Delete();
    }
  }
}
