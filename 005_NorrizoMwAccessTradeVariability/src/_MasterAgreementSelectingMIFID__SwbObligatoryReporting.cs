/*
 * Wraps the MIFID block's SwbObligatoryReporting definition as a boolean property instance, tied
 * to one __MasterAgreementSelectingMIFID_ owner until Delete clears the link.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingMIFID__SwbObligatoryReporting : TypedPropertyInstance_Boolean 
  {
    public __MasterAgreementSelectingMIFID_ __MasterAgreementSelectingMIFID_ = null;
    /// <summary>
    /// The base call dereferences the owner's TypedExtension, so that field must be non-null when
    /// this is constructed.
    /// </summary>
    public _MasterAgreementSelectingMIFID__SwbObligatoryReporting(__MasterAgreementSelectingMIFID_ __masterAgreementSelectingMIFID_) : base (__masterAgreementSelectingMIFID_, __masterAgreementSelectingMIFID_.TypedExtension.SwbObligatoryReporting)
    {
      this.__MasterAgreementSelectingMIFID_ = __masterAgreementSelectingMIFID_;
    }
    public override void Delete()
    {
      // The owner link is cleared before the base class tears down.
      this.__MasterAgreementSelectingMIFID_ = null;
      base.Delete();
    }
  }
}
