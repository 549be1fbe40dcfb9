/*
 * Holds the settlement currency vega notional for one trade. On each GUI edit it derives the
 * variance swap's VegaNotionalAmount from this value and the sibling FX rate.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_AEJ_VS_WithFxRateEntry__SettlementCurrencyVegaNotionalAmount : TypedPropertyInstance_Decimal
    {
        public __EQ_AEJ_VS_WithFxRateEntry_ __EQ_AEJ_VS_WithFxRateEntry_;
		
        public __EQ_AEJ_VS_WithFxRateEntry__SettlementCurrencyVegaNotionalAmount(__EQ_AEJ_VS_WithFxRateEntry_ __eq_aej_vs_withFxRateEntry_) :
            base(__eq_aej_vs_withFxRateEntry_, __eq_aej_vs_withFxRateEntry_.TypedExtension.SettlementCurrencyVegaNotionalAmount)
        {
            this.__EQ_AEJ_VS_WithFxRateEntry_ = __eq_aej_vs_withFxRateEntry_;
        }

        public override void Delete()
        {
            this.__EQ_AEJ_VS_WithFxRateEntry_ = null;
            base.Delete();
        }

        /// <summary>
        /// Sets VegaNotionalAmount to the FX rate times this notional, rounded to two places by
        /// Math.Round with its default to-even midpoint rule. If either value is empty, the target
        /// is cleared instead. Example: notional 1234.5 with rate 0.333 gives 411.0885, stored as
        /// 411.09.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
			// EQUITY VARIANCE SWAP
		
			if (ValueDecimal != null)
            {
				if (__EQ_AEJ_VS_WithFxRateEntry_.VegaFxSpotRate.ValueDecimal != null)
				{
					__EQ_AEJ_VS_WithFxRateEntry_.__EQ_AEJ_VS_.__EQ_VS.VegaNotionalAmount.ValueDecimal =
						System.Convert.ToDecimal(Math.Round(__EQ_AEJ_VS_WithFxRateEntry_.VegaFxSpotRate.ValueDecimal.Value * ValueDecimal.Value, 2));
				}
				else
					__EQ_AEJ_VS_WithFxRateEntry_.__EQ_AEJ_VS_.__EQ_VS.VegaNotionalAmount.ValueDecimal = null;
			}
			else
				__EQ_AEJ_VS_WithFxRateEntry_.__EQ_AEJ_VS_.__EQ_VS.VegaNotionalAmount.ValueDecimal = null;
        }
    }
}
