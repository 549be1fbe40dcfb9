/*
 * Wraps the MIFID block's SwbReportingCounterpartyReference definition as a constant item-list
 * property instance. It keeps a back-reference to its __MasterAgreementSelectingMIFID_ owner,
 * which Delete clears.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingMIFID__SwbReportingCounterpartyReference : TypedPropertyInstance_ItemList_Constant 
  {
    public __MasterAgreementSelectingMIFID_ __MasterAgreementSelectingMIFID_ = null;
    /// <summary>
    /// The base reads owner.TypedExtension.SwbReportingCounterpartyReference, which would fail if
    /// TypedExtension were still null.
    /// </summary>
    public _MasterAgreementSelectingMIFID__SwbReportingCounterpartyReference(__MasterAgreementSelectingMIFID_ __masterAgreementSelectingMIFID_) : base (__masterAgreementSelectingMIFID_, __masterAgreementSelectingMIFID_.TypedExtension.SwbReportingCounterpartyReference)
    {
      this.__MasterAgreementSelectingMIFID_ = __masterAgreementSelectingMIFID_;
    }
    public override void Delete()
    {
      // The owner is released before base.Delete.
      this.__MasterAgreementSelectingMIFID_ = null;
      base.Delete();
    }
  }
}
