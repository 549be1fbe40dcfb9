/*
 * Decimal property for the volatility strike that derives VarianceStrikePrice from itself,
 * refreshes DealDescription after each GUI change, and refuses zero before a change is applied.
 */
using log4net;
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 10 ---------------------------------------------------------------------------------
    public class __EQ_VS__VolatilityStrike : TypedPropertyInstance_Decimal
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__VolatilityStrike(__EQ_VS_ __eq_vs_) : base(__eq_vs_, __eq_vs_.TypedExtension.VolatilityStrike)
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
        public override void ValueChanged_OccuringInTheGui()
        {
            if (ValueDecimal != null)
            {
                // VarianceStrikePrice is the square, rounded to 4 places with the default to-even
                // midpoint rule. For example, 23.5 gives 552.25. A cleared strike clears it to an
                // empty string.
                __EQ_VS_.VarianceStrikePrice.ValueDecimal = Math.Round((decimal)ValueDecimal * (decimal)ValueDecimal, 4);
            }
            else
            {
                __EQ_VS_.VarianceStrikePrice.Value = "";
            }

            IContributor__of__EQ_VS_VarianceCap varianceCapContributor = __EQ_VS_._Contributor__of__EQ_VS_VarianceCap;
            __EQ_VS_.DealDescription.Compute();
        }
        public override bool BeforeChanging(object oldValue, object newValue)
        {
            // newValue is parsed with the invariant culture, so a decimal point is expected. Null
            // or empty counts as no value and is allowed.
            decimal? volatilityStrike = (newValue==null || (string)newValue=="")?null: decimal.Parse((string)newValue, System.Globalization.CultureInfo.InvariantCulture);
            if (volatilityStrike != null && volatilityStrike == 0)
            {
                MessageBox.Show("The value of the 'Volatility Strike' can not be equal to 0. Your editing attempt will be cancelled.");
                // Returning true cancels the edit. This happens only for an exact zero such as "0"
                // or "0.00", because VarianceAmountValue divides by this strike.
                return true;
            }
            return false;
        }
        #endregion 
        #region Specific
        #endregion
    }
}
