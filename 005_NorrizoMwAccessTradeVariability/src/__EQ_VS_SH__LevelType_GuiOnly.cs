/*
 * Per-trade instance of the level type selector of __EQ_VS_SH_, bound to
 * TypedExtension.LevelType_GuiOnly. The selected code decides which typed branch exists:
 * SetTypedVariables builds the branch for the current Value, and ResetTypedVariables deletes the
 * branch named by its argument. Both methods go through __EQ_VS_SH_, so neither works after
 * Delete.
 */
using System;
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_SH__LevelType_GuiOnly : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_VS_SH_                          __EQ_VS_SH_;

        public __EQ_VS_SH__LevelType_GuiOnly( __EQ_VS_SH_ __eq_vs_sh_ )
                                : base(__eq_vs_sh_, __eq_vs_sh_.TypedExtension.LevelType_GuiOnly)
        {
            __EQ_VS_SH_                              = __eq_vs_sh_;
        }

        //
        // Delete is the same as in a standard instance.
        //

        public override void Delete()
        {
            __EQ_VS_SH_                              = null;

            base.Delete();
        }

        //
        // SetTypedVariables
        //
        /////////////////////////////////////////////////////////////////////

        public override void SetTypedVariables()
        {
            // Only the two codes offered by __EQ_VS_SH are accepted. Any other Value, including
            // null, ends in NotSupportedException.
            string inheritanceToken = Value;

            switch (inheritanceToken)
            {
                case "ClosingLevel":
                    __EQ_VS_SH_LevelTypeClosingLevel_.Build( __EQ_VS_SH_ );
                    break;

                case "InitialLevel":
                    __EQ_VS_SH_LevelTypeInitialLevel_.Build( __EQ_VS_SH_ );
                    break;

                default:
                    throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VS_SH_LevelType (" + inheritanceToken + ").");
            }
        }

        public override void ResetTypedVariables(string inheritanceToken)
        {
            // A null code simply returns here, whereas the same value throws in SetTypedVariables.
            if (inheritanceToken == null)
                return;

            switch (inheritanceToken)
            {
                case "ClosingLevel":
                    // The branch is reached through _LevelType_, so that child must exist;
                    // __EQ_VS_SH_.Delete checks this before calling.
                    __EQ_VS_SH_._LevelType_._ClosingLevel_.Delete();
                    break;

                case "InitialLevel":
                    __EQ_VS_SH_._LevelType_._InitialLevel_.Delete();
                    break;

                default:
                    throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VS_SH_LevelType (" + inheritanceToken + ").");
            }
        }
    }
}
