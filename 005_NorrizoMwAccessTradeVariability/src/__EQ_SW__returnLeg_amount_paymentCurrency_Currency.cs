/*
 * Holds the return leg's payment currency as a plain string. It sets no value itself; the price
 * currency, notional currency and FX flag properties write it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  public partial class __EQ_SW__returnLeg_amount_paymentCurrency_Currency : TypedPropertyInstance_String
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__returnLeg_amount_paymentCurrency_Currency(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_amount_paymentCurrency_Currency)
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
