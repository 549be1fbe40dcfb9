using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 5 ---------------------------------------------------------------------------------
    public class __EQ_VS__PayerPartyReference : TypedPropertyInstance_String
    {
        /// <summary>
        /// Holds the payer party reference, in the form "party" plus a party. It is written only by
        /// the buyer's name property.
        /// </summary>
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__PayerPartyReference(__EQ_VS_ __eq_op_) : base(__eq_op_, __eq_op_.TypedExtension.PayerPartyReference)
        {
            __EQ_VS_ = __eq_op_;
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
    }
}
