/*
 * Wraps the ISIN text definition SwbProductId of the reportable-product block as a string property
 * instance. It keeps a link to its __MasterAgreementSelectingReportableProduct_ owner until
 * Delete.
 */
using Norrizo.MwAccess;

using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
  public class _MasterAgreementSelectingReportableProduct__SwbProductId : TypedPropertyInstance_String 
  {
    public __MasterAgreementSelectingReportableProduct_ __MasterAgreementSelectingReportableProduct_ = null;
    /// <summary>
    /// The owner's constructor assigns TypedExtension just before building this, which this base
    /// call relies on to read SwbProductId.
    /// </summary>
    public _MasterAgreementSelectingReportableProduct__SwbProductId(__MasterAgreementSelectingReportableProduct_ __masterAgreementSelectingReportableProduct_) : base (__masterAgreementSelectingReportableProduct_, __masterAgreementSelectingReportableProduct_.TypedExtension.SwbProductId)
    {
      this.__MasterAgreementSelectingReportableProduct_ = __masterAgreementSelectingReportableProduct_;
    }
    public override void Delete()
    {
      // The owner link is dropped first, then base cleanup runs.
      this.__MasterAgreementSelectingReportableProduct_ = null;
      base.Delete();
    }
  }
}
