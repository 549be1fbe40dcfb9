/*
 * Boolean property instance for FuturesPriceValuation, bound to the definition held by the owning
 * extension's TypedExtension.
 */
using System.Windows.Forms;
using Norrizo.MwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VS_IN__FuturesPriceValuation: TypedPropertyInstance_Boolean
{
    // Local Variables
    public __EQ_VS_IN_ __EQ_VS_IN_;
    
    public __EQ_VS_IN__FuturesPriceValuation(__EQ_VS_IN_ __eq_vs_in_) : base( 
        __eq_vs_in_, __eq_vs_in_.TypedExtension.FuturesPriceValuation)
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
    /// A new instance starts checked, overriding whatever default the base supplies.
    /// </summary>
    public override void InitializeValue()
    {
        ValueBoolean = true;
    }
}
}
