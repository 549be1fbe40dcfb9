/*
 * Boolean property instance for IsExpiringLevel_XmlReadingOnly. It exists only to feed the level
 * type while XML is being loaded.
 */
using System.Windows.Forms;
using Norrizo.MwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VS_IN__IsExpiringLevel_XmlReadingOnly: TypedPropertyInstance_Boolean
{
    // Local Variables
    public __EQ_VS_IN_ __EQ_VS_IN_;
    
    public __EQ_VS_IN__IsExpiringLevel_XmlReadingOnly(__EQ_VS_IN_ __eq_vs_in_) : base( 
        __eq_vs_in_, __eq_vs_in_.TypedExtension.IsExpiringLevel_XmlReadingOnly)
    {
        this.__EQ_VS_IN_ = __eq_vs_in_;
    }
    public override void Delete()
    {
        // Local Re-Initializations
        this.__EQ_VS_IN_ = null;
        base.Delete();
    }
    /// <summary>
    /// Runs only during XML loading. Because the node only ever turns the level type on, a false
    /// value leaves LevelType_GuiOnly unchanged.
    /// </summary>
    public override void ValueChanged_WhileLoadingFromXml()
    {
        
        if(ValueBoolean)
        {
            
            // Assigning the value makes the GUI-only level type show "ExpiringLevel" for a loaded
            // trade that contains the expiringLevel node.
            __EQ_VS_IN_.LevelType_GuiOnly.Value = "ExpiringLevel";
        }
    }
}
}
