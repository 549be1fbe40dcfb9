/*
 * Per-trade instance of the FX-rate entry supplement, holding the live notional and FX rate
 * decimal values. Their GUI handlers recompute the variance swap vega notional. It links itself
 * into the parent instance's _WithFxRateEntry_ slot.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_AEJ_VS_WithFxRateEntry_ : TypedExtensionInstance
    {
        public __EQ_AEJ_VS_ __EQ_AEJ_VS_;
        public __EQ_AEJ_VS_WithFxRateEntry TypedExtension;
        public __EQ_AEJ_VS_WithFxRateEntry__SettlementCurrencyVegaNotionalAmount SettlementCurrencyVegaNotionalAmount;
        public __EQ_AEJ_VS_WithFxRateEntry__VegaFxSpotRate VegaFxSpotRate;

        public __EQ_AEJ_VS_WithFxRateEntry_(__EQ_AEJ_VS_ __eq_aej_vs_) : base(__eq_aej_vs_, __eq_aej_vs_.RuleSet.__EQ_AEJ_VS_WithFxRateEntry)
        {
            __EQ_AEJ_VS_ = __eq_aej_vs_;
            __EQ_AEJ_VS_._WithFxRateEntry_ = this;
            // Set before the two property instances are built, since each of their constructors
            // reads its definition from TypedExtension.
            TypedExtension = RuleSet.__EQ_AEJ_VS_WithFxRateEntry;
            SettlementCurrencyVegaNotionalAmount = new __EQ_AEJ_VS_WithFxRateEntry__SettlementCurrencyVegaNotionalAmount(this)
            ;
            VegaFxSpotRate = new __EQ_AEJ_VS_WithFxRateEntry__VegaFxSpotRate(this)
            ;
        }

        /// <summary>
        /// Deletes both children, then drops every link, the parent's slot included, before the
        /// base cleanup.
        /// </summary>
        public override void Delete()
        {
            SettlementCurrencyVegaNotionalAmount.Delete();
            SettlementCurrencyVegaNotionalAmount = null;
            VegaFxSpotRate.Delete();
            VegaFxSpotRate = null;
            TypedExtension = null;
            __EQ_AEJ_VS_._WithFxRateEntry_ = null;
            __EQ_AEJ_VS_ = null;
            base.Delete();
        }
    }
}
