/*
 * Copies the initial price currency into the notional currency, and from there into the payment
 * currency, each time Compute is called, so all three end up equal.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_notional_notionalAmount_Currency : TypedPropertyInstance_String
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__returnLeg_notional_notionalAmount_Currency(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_notional_notionalAmount_Currency)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    public void Compute()
    {
      Value = __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Value;

      // Reads this property's freshly assigned Value, so the payment currency follows the notional
      // currency.
      __EQ_SW_.returnLeg_amount_paymentCurrency_Currency.Value = Value;
    }
  }
}
