/*
 * Derives the return leg's notional amount, when Compute is called, as the initial net price times
 * the number of shares or baskets.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System;
  
  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_notional_notionalAmount_Amount : TypedPropertyInstance_Decimal
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__returnLeg_notional_notionalAmount_Amount(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_notional_notionalAmount_Amount)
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
      decimal? initialUnderlyingAmount = __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal;
      long? theNumberOfSharesOrTheNumberOfBaskets = __EQ_SW_.GetTheNumberOfSharesOrTheNumberOfBaskets();

      // If either input is missing the notional is cleared; the inner check avoids assigning null
      // when it is already null. Otherwise a price of 12.5 and 200 shares give 2500.
      if (initialUnderlyingAmount == null || theNumberOfSharesOrTheNumberOfBaskets == null)
      {
        if (ValueDecimal != null)
        {
          ValueDecimal = null;
        }

        return;
      }
      
      ValueDecimal = initialUnderlyingAmount.Value * Convert.ToDecimal(theNumberOfSharesOrTheNumberOfBaskets.Value);
    }
  }
}
