/*
 * Wraps the SwbObligatoryReporting checkbox definition of the CFTC block as a boolean property
 * instance. It belongs to one __MasterAgreementSelectingCFTC_ owner and holds a back-reference to
 * it until Delete clears it.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingCFTC__SwbObligatoryReporting : TypedPropertyInstance_Boolean 
  {
    public __MasterAgreementSelectingCFTC_ __MasterAgreementSelectingCFTC_ = null;
    /// <summary>
    /// The base call reads the owner's TypedExtension.SwbObligatoryReporting, so the owner must set
    /// TypedExtension before it creates this instance. __MasterAgreementSelectingCFTC_ does set it
    /// first.
    /// </summary>
    public _MasterAgreementSelectingCFTC__SwbObligatoryReporting(__MasterAgreementSelectingCFTC_ __masterAgreementSelectingCFTC_) : base (__masterAgreementSelectingCFTC_, __masterAgreementSelectingCFTC_.TypedExtension.SwbObligatoryReporting)
    {
      this.__MasterAgreementSelectingCFTC_ = __masterAgreementSelectingCFTC_;
    }
    public override void Delete()
    {
      // The back-reference is dropped before base.Delete runs.
      this.__MasterAgreementSelectingCFTC_ = null;
      base.Delete();
    }
  }
}
