using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 8 ---------------------------------------------------------------------------------
    public class __EQ_VS__IsClosingLevel_XmlReadingOnly : TypedPropertyInstance_Boolean
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__IsClosingLevel_XmlReadingOnly(__EQ_VS_ __eq_vs) : base(__eq_vs, __eq_vs.TypedExtension.IsClosingLevel_XmlReadingOnly)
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
        /// Maps the XML flag onto the GUI level type choice for whichever of share or index is
        /// present. It runs only while loading XML, and only when the flag is true.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            if (ValueBoolean)
            {
                if (__EQ_VS_.TrueForShare__OR__FalseForIndex()) // SHARE
                {
                    __EQ_VS_._SH_.LevelType_GuiOnly.Value = "ClosingLevel";
                }
                else // INDEX
                {
                    __EQ_VS_._IN_.LevelType_GuiOnly.Value = "ClosingLevel";
                }
            }
        }
        #endregion 
        #region Specific
        #endregion
    }
}
