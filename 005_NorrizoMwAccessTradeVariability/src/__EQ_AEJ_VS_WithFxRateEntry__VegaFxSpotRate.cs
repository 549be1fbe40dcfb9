/*
 * Holds the FX rate for one trade and mirrors the notional field's handler, so editing either
 * field recomputes the variance swap's VegaNotionalAmount.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_AEJ_VS_WithFxRateEntry__VegaFxSpotRate : TypedPropertyInstance_Decimal
    {
        public __EQ_AEJ_VS_WithFxRateEntry_ __EQ_AEJ_VS_WithFxRateEntry_;
		
        public __EQ_AEJ_VS_WithFxRateEntry__VegaFxSpotRate(__EQ_AEJ_VS_WithFxRateEntry_ __eq_aej_vs_withFxRateEntry_) :
            base(__eq_aej_vs_withFxRateEntry_, __eq_aej_vs_withFxRateEntry_.TypedExtension.VegaFxSpotRate)
        {
            this.__EQ_AEJ_VS_WithFxRateEntry_ = __eq_aej_vs_withFxRateEntry_;
        }

        public override void Delete()
        {
            this.__EQ_AEJ_VS_WithFxRateEntry_ = null;
            base.Delete();
        }

        /// <summary>
        /// Computes the same product as the notional handler with the operands swapped, rounded to
        /// two places; for example, rate 7.8 and notional 1000000 give 7800000.00. When this rate
        /// or the notional is empty, the vega notional is set to null so no stale amount remains.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
			// EQUITY VARIANCE SWAP
		
			if (ValueDecimal != null)
            {
				if (__EQ_AEJ_VS_WithFxRateEntry_.SettlementCurrencyVegaNotionalAmount.ValueDecimal != null)
				{
					__EQ_AEJ_VS_WithFxRateEntry_.__EQ_AEJ_VS_.__EQ_VS.VegaNotionalAmount.ValueDecimal =
						System.Convert.ToDecimal(Math.Round(__EQ_AEJ_VS_WithFxRateEntry_.SettlementCurrencyVegaNotionalAmount.ValueDecimal.Value * ValueDecimal.Value, 2));
				}
				else
					__EQ_AEJ_VS_WithFxRateEntry_.__EQ_AEJ_VS_.__EQ_VS.VegaNotionalAmount.ValueDecimal = null;
			}
			else
				__EQ_AEJ_VS_WithFxRateEntry_.__EQ_AEJ_VS_.__EQ_VS.VegaNotionalAmount.ValueDecimal = null;
        }
    }
}
