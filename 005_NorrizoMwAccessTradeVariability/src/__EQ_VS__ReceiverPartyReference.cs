using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 6 ---------------------------------------------------------------------------------
    public class __EQ_VS__ReceiverPartyReference : TypedPropertyInstance_String
    {
        /// <summary>
        /// Holds the receiver party reference, in the form "party" plus a party. It is written only
        /// by the seller's name property when the seller name is non-empty.
        /// </summary>
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__ReceiverPartyReference(__EQ_VS_ __eq_op_) : base(__eq_op_, __eq_op_.TypedExtension.ReceiverPartyReference)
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
        #region ValueChanged
        #endregion 
        #region Specific
        #endregion
    }
}
