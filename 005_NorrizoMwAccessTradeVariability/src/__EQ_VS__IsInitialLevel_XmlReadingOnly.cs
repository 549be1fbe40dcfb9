using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 9 ---------------------------------------------------------------------------------
    public class __EQ_VS__IsInitialLevel_XmlReadingOnly : TypedPropertyInstance_Boolean
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__IsInitialLevel_XmlReadingOnly(__EQ_VS_ __eq_vs) : base(__eq_vs, __eq_vs.TypedExtension.IsInitialLevel_XmlReadingOnly)
        {
            __EQ_VS_ = __eq_vs;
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
        /// Same as the closing level flag, but selects "InitialLevel". If both flags are true, the
        /// one loaded last decides the value.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            if (ValueBoolean)
            {
                if (__EQ_VS_.TrueForShare__OR__FalseForIndex()) // SHARE
                {
                    __EQ_VS_._SH_.LevelType_GuiOnly.Value = "InitialLevel";
                }
                else // INDEX
                {
                    __EQ_VS_._IN_.LevelType_GuiOnly.Value = "InitialLevel";
                }
            }
        }
        #endregion 
        #region Specific
        #endregion
    }
}
