using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 3 ---------------------------------------------------------------------------------
    public class __EQ_VS__LegalEntityNameSellingTheVarSwaps : TypedPropertyInstance_String
    {
        /// <summary>
        /// Holds the seller's name. A non-empty value sets the receiver party reference.
        /// </summary>
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__LegalEntityNameSellingTheVarSwaps(__EQ_VS_ __EQ_VS_) : base(__EQ_VS_, __EQ_VS_.TypedExtension.LegalEntityNameSellingTheVarSwaps)
        {
            this.__EQ_VS_ = __EQ_VS_;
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
        #region Framework 
        public override void ValueChanged_OccuringInTheGui()
        {
            if (Value != "")
            {
                // A null Value is not equal to "", so it reaches the indexer here, unlike the
                // buying-side null check.
                Party selectedParty = DocumentTypeInstance._ProductTypeSelecting_._Party__s[Value];
                __EQ_VS_.ReceiverPartyReference.Value = "party" + selectedParty.ToString();
            }
        }
        #endregion 
        #endregion
    }
}
