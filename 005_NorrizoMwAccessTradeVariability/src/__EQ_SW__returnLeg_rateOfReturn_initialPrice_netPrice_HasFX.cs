/*
 * Flags whether the return leg's price currency differs from the underlying currency. Compute also
 * copies the price currency into the payment currency and, when the flag is true, writes the
 * underlying currency into the FX block. SetTypedVariables creates that FX block and
 * ResetTypedVariables deletes it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_HasFX : TypedPropertyInstance_Boolean
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_HasFX(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_rateOfReturn_initialPrice_netPrice_HasFX)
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
      string underlyingCurrencyCode = __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency.UnderlyingCurrencyCode;
      string paymentCurrencyCode = __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Value;

      __EQ_SW_.returnLeg_amount_paymentCurrency_Currency.Value = paymentCurrencyCode;

      // For example, a USD price currency on a JPY underlying gives true; equal codes give false.
      ValueBoolean = (paymentCurrencyCode != underlyingCurrencyCode);

      if (ValueBoolean == true)
      {
        __EQ_SW_._FX_.InitialUnderlyingCurrency.Value = underlyingCurrencyCode;
      }
    }

    public override void SetTypedVariables()
    {
      var dummy = new __EQ_SW_FX_(__EQ_SW_);
    }

    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      __EQ_SW_._FX_.Delete();
    }
  }
}
