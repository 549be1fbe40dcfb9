/*
 * Combo-box property instance whose code picks which level-type sub-instance hangs under
 * __EQ_VS_IN_. SetTypedVariables builds the child for the current code, and ResetTypedVariables
 * deletes the child for a given code. Callers must pass the code that was used to build.
 */
using System;
using System.Windows.Forms;
using Norrizo.MwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VS_IN__LevelType_GuiOnly: TypedPropertyInstance_ItemList_Constant
{
    // Local Variables
    public __EQ_VS_IN_ __EQ_VS_IN_;
    
    public __EQ_VS_IN__LevelType_GuiOnly(__EQ_VS_IN_ __eq_vs_in_) : base( 
        __eq_vs_in_, __eq_vs_in_.TypedExtension.LevelType_GuiOnly)
    {
        this.__EQ_VS_IN_ = __eq_vs_in_;
    }
    public override void Delete()
    {
        // Local Re-Initializations
        this.__EQ_VS_IN_ = null;
        base.Delete();
    }
    public override void SetTypedVariables()
{
    // For example, a Value of "InitialLevel" calls __EQ_VS_IN_LevelTypeInitialLevel_.Build on the
    // owner.
    switch(Value)
    {
        case "ClosingLevel":
            __EQ_VS_IN_LevelTypeClosingLevel_.Build(__EQ_VS_IN_);
            break;
        case "ExpiringLevel":
            __EQ_VS_IN_LevelTypeExpiringLevel_.Build(__EQ_VS_IN_);
            break;
        case "InitialLevel":
            __EQ_VS_IN_LevelTypeInitialLevel_.Build(__EQ_VS_IN_);
            break;
        // A null Value or any code outside the three also throws here, so callers check for null
        // first.
        default:
            throw new System.NotSupportedException("Unexpected value for the inheritanceToken of "+ 
                "__EQ_VS_IN_LevelType ("+Value+").");
    }
}
    public override void ResetTypedVariables(string inheritanceToken)
{
    // A null token means no child was built, so there is nothing to delete.
    if(inheritanceToken == null)
    {
        return;
    }
    // Deletes the child under _LevelType_ that matches the token, such as _ExpiringLevel_ for
    // "ExpiringLevel".
    switch(inheritanceToken)
    {
        case "ClosingLevel":
            __EQ_VS_IN_._LevelType_._ClosingLevel_.Delete();
            break;
        case "ExpiringLevel":
            __EQ_VS_IN_._LevelType_._ExpiringLevel_.Delete();
            break;
        case "InitialLevel":
            __EQ_VS_IN_._LevelType_._InitialLevel_.Delete();
            break;
        default:
            throw new System.NotSupportedException("Unexpected value for the inheritanceToken of "+ 
                "__EQ_VS_IN_LevelType ("+inheritanceToken+").");
    }
}
}
}
