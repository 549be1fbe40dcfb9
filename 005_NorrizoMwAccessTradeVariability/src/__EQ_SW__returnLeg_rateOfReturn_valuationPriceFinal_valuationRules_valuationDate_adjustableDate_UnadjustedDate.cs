/*
 * Holds the final valuation date of the return leg as a string. The termination date property
 * copies its own value here after each GUI edit.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  public partial class __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_String
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }
  }
}
