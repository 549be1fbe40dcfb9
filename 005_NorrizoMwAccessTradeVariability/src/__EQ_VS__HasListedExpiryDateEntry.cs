using log4net;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 7 ---------------------------------------------------------------------------------
    public class __EQ_VS__HasListedExpiryDateEntry : TypedPropertyInstance_Boolean
    {
        /// <summary>
        /// Flag that switches listed expiry entry on or off. The framework creates or deletes the
        /// listed expiry date objects as the flag's typed variables are set or reset.
        /// </summary>
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__HasListedExpiryDateEntry(__EQ_VS_ __EQ_VS_) : base(__EQ_VS_, __EQ_VS_.TypedExtension.HasListedExpiryDateEntry)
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
        #region Specific        
        private void createListedExpiryDateObjects()
        {
            // The new object is not stored here. Its constructor is expected to register itself on
            // the parent's _ListedExpiryDateEntry_.
            new __EQ_VS_ListedExpiryDateEntry_(__EQ_VS_);
        }
        #endregion

        #region Framework Data State Change Management       
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_VS_._ListedExpiryDateEntry_.Delete();
        }
        public override void SetTypedVariables()
        {
            createListedExpiryDateObjects();
        }
        #endregion

        #region Framework  Value Initialization
        /// <summary>
        /// New trades start with listed expiry entry switched on.
        /// </summary>
        public override void InitializeValue()
        {
            ValueBoolean = true;
        }
        #endregion 

        #endregion
    }
}
