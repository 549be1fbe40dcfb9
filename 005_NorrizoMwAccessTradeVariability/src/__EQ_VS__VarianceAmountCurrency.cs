using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 13 ---------------------------------------------------------------------------------
    public class __EQ_VS__VarianceAmountCurrency : TypedPropertyInstance_String
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__VarianceAmountCurrency(__EQ_VS_ __eq_vs_) : base(__eq_vs_, __eq_vs_.TypedExtension.VarianceAmountCurrency)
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
        #endregion 
        #region Specific
        #endregion
        /// <summary>
        /// Defaults to the underlying exchange's currency captured when the parent was constructed.
        /// </summary>
        public override void InitializeValue()
        {
            Value = __EQ_VS_.UnderlyingCurrencyCode;
        }
    }
}
