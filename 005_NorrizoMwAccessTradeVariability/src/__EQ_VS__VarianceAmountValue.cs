using log4net;
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 14 ---------------------------------------------------------------------------------
    public class __EQ_VS__VarianceAmountValue : TypedPropertyInstance_Decimal
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__VarianceAmountValue(__EQ_VS_ __eq_vs_) : base(__eq_vs_, __eq_vs_.TypedExtension.VarianceAmountValue)
        {
            this.__EQ_VS_ = __eq_vs_;
        }
        #endregion
        #region Deleting
        public override void Delete()
        {
            // For each property which corresponds to a framework control, unregister the events you registered for it in the constructor.
            __EQ_VS_ = null; // Set to null any member which need to be set to null.
            base.Delete();
        }
        #endregion
        #region ValueChanged
        /// <summary>
        /// Variance amount = vega / volatility strike / 2, rounded to 2 places with midpoints away
        /// from zero. For example, vega 100000 and strike 20 give 2500.00. If either input is
        /// missing, the amount is cleared, so a stale value never remains.
        /// </summary>
        public void Compute()
        {
            decimal? vegaNotionalAmount = __EQ_VS_.VegaNotionalAmount.ValueDecimal;
            decimal? volatilityStrike = __EQ_VS_.VolatilityStrike.ValueDecimal;

            if (vegaNotionalAmount != null && volatilityStrike != null && volatilityStrike != 0)
            {
                ValueDecimal = Math.Round((decimal)vegaNotionalAmount / (decimal)volatilityStrike / 2, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                Value = "";
            }
        }
        #endregion 
        #region Specific
        #endregion
    }
}
