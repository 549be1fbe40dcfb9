using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 11 ---------------------------------------------------------------------------------
    public class __EQ_VS__VarianceStrikePrice : TypedPropertyInstance_Decimal
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__VarianceStrikePrice(__EQ_VS_ __eq_vs_) : base(__eq_vs_, __eq_vs_.TypedExtension.VarianceStrikePrice)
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
            __EQ_VS_.VarianceAmountValue.Compute();

            IContributor__of__EQ_VS_VarianceCap varianceCapContributor = __EQ_VS_._Contributor__of__EQ_VS_VarianceCap;
        }
        #endregion 
        #region Specific
        #endregion
    }
}
