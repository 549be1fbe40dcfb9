/*
 * Holds the return leg's initial net price. Compute derives it from the FX block as the initial
 * underlying price divided by the FX rate. A GUI edit instead pushes the change back into the FX
 * block, recomputes the notional amount and raises ValueChangedEvent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System;

  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount : TypedPropertyInstance_Decimal
  {
    public __EQ_SW_ __EQ_SW_;

    /// <summary>
    /// True only while Compute writes ValueDecimal. The GUI handler returns at once while it is
    /// set, so a computed value does not feed back into the FX block.
    /// </summary>
    private bool isComputing;

    public event EventDelegate ValueChangedEvent;

    public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_rateOfReturn_initialPrice_netPrice_Amount)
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
      isComputing = true;

      decimal? fxRateValue = __EQ_SW_._FX_.FXRate.ValueDecimal;
      decimal? initialUnderlyingPriceValue = __EQ_SW_._FX_.InitialUnderlyingPrice.ValueDecimal;
      
      if (fxRateValue == null || fxRateValue == decimal.Zero || initialUnderlyingPriceValue == null)
      {
        ValueDecimal = null;
      }
      else
      {
        // Rounded to five decimals with halves away from zero. For example, 100 / 1.3 = 76.9230769
        // gives 76.92308. The zero check above keeps this division defined.
        ValueDecimal = Math.Round(initialUnderlyingPriceValue.Value / fxRateValue.Value, 5, MidpointRounding.AwayFromZero); // Cf. issue #10255.
      }

      isComputing = false;
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      if (isComputing == true)
      {
        return;
      }

      if (__EQ_SW_._FX_ != null)
      {
        if (ValueDecimal == null)
        {
          if (__EQ_SW_._FX_.InitialUnderlyingPrice.ValueDecimal != null)
          {
            __EQ_SW_._FX_.InitialUnderlyingPrice.Compute();
          }
        }
        else
        {
          decimal? fxRateValue = __EQ_SW_._FX_.FXRate.ValueDecimal;
          decimal? initialUnderlyingPriceValue = __EQ_SW_._FX_.InitialUnderlyingPrice.ValueDecimal;

          // When a price is present and the FX rate is known, the underlying price is recomputed.
          // Only when the rate is missing is the rate recomputed from the underlying price
          // instead.
          if (fxRateValue != null)
          {
            __EQ_SW_._FX_.InitialUnderlyingPrice.Compute();
          }
          else
          {
            if (initialUnderlyingPriceValue != null)
            {
              __EQ_SW_._FX_.FXRate.Compute();
            }
          }
        }
      }

      __EQ_SW_.returnLeg_notional_notionalAmount_Amount.Compute();
      
      if (ValueChangedEvent != null)
      {
        ValueChangedEvent();
      }
    }
  }
}
