/*
 * Holds the per-trade data for the __EQ_VS_IN extension, tied to one __EQ_VS_ instance and one
 * __EQ_IN_ instance. The constructor registers itself on both, creates one typed instance for each
 * declared property, and attaches the underlyer and variance-cap contributors. When a level type
 * is already set, it also builds the matching level-type sub-instance. Delete undoes these steps
 * and clears every link before the base cleanup.
 */
using System.Windows.Forms;
using Norrizo.MwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Acts as a contributor to both the underlyer and the variance-cap selecting shared info.
/// </summary>
public class __EQ_VS_IN_: TypedExtensionInstance, IContributor__of__Underlyer_, 

    IContributor__of__EQ_VS_VarianceCapSelecting
{
    // Local Variables
    public __EQ_VS_ __EQ_VS_ { get{ return __eq_vs_;} set{__eq_vs_ = value;}}
    private __EQ_VS_ __eq_vs_;
    public __EQ_IN_ __EQ_IN;
    public __EQ_VS_IN TypedExtension;
    
    // Local Variables
    public __EQ_VS_IN__FuturesPriceValuation FuturesPriceValuation;
    public __EQ_VS_IN__IsExpiringLevel_XmlReadingOnly IsExpiringLevel_XmlReadingOnly;
    public __EQ_VS_IN__LevelType_GuiOnly LevelType_GuiOnly;
    public _Underlyer_ _Underlyer_ { get{ return _underlyer_;} set{_underlyer_ = value;}}
    private _Underlyer_ _underlyer_;
    public __EQ_VS_VarianceCapSelecting_ _VarianceCapSelecting_ { get; set; }
    
    // Local Variables
    public __EQ_VS_IN_AEJ_ _AEJ_;
    public __EQ_VS_IN_AM_ _AM_;
    public __EQ_VS_IN_EU_ _EU_;
    public __EQ_VS_IN_JP_ _JP_;
    public __EQ_VS_IN_LevelType_ _LevelType_;
    
    /// <summary>
    /// The second parent is the __EQ_IN_ instance, and the base is bound to the RuleSet's
    /// __EQ_VS_IN definition.
    /// </summary>
    public __EQ_VS_IN_(__EQ_VS_ __eq_op, __EQ_IN_ __eq_sh):
        base(__eq_op, __eq_op.RuleSet.__EQ_VS_IN)
    {
        this.__EQ_VS_ = __eq_op;
        this.__EQ_VS_._IN_ = this;
        this.__EQ_IN = __eq_sh;
        this.__EQ_IN._VS = this;
        // TypedExtension must be set before the property instances below, because their
        // constructors read their definitions from it.
        TypedExtension = RuleSet.__EQ_VS_IN;
        FuturesPriceValuation = new __EQ_VS_IN__FuturesPriceValuation(this);
        IsExpiringLevel_XmlReadingOnly = new __EQ_VS_IN__IsExpiringLevel_XmlReadingOnly(this);
        LevelType_GuiOnly = new __EQ_VS_IN__LevelType_GuiOnly(this);
        _Underlyer_ = new _Underlyer_(this);
        // The variance-cap contributor is built on the __EQ_VS_ parent, not on this instance.
        _VarianceCapSelecting_ = new __EQ_VS_VarianceCapSelecting_(__EQ_VS_);
        // The level-type sub-instance is built only when a value is present and none is attached
        // yet.
        if(LevelType_GuiOnly.Value != null && _LevelType_ == null)
        {
            LevelType_GuiOnly.SetTypedVariables();
        }
        
    }
    /// <summary>
    /// Teardown runs in reverse of construction.
    /// </summary>
    public override void Delete()
    {
        // Local Re-Initializations
        if(LevelType_GuiOnly.Value != null && _LevelType_ != null)
        {
            // The level-type sub-instance is reset first, while LevelType_GuiOnly still holds the
            // value that says which child to delete.
            LevelType_GuiOnly.ResetTypedVariables(LevelType_GuiOnly.Value);
        }
        _VarianceCapSelecting_.Delete();
        _VarianceCapSelecting_ = null;
        
        _Underlyer_.Delete();
        _Underlyer_ = null;
        FuturesPriceValuation.Delete();
        FuturesPriceValuation = null;
        IsExpiringLevel_XmlReadingOnly.Delete();
        IsExpiringLevel_XmlReadingOnly = null;
        LevelType_GuiOnly.Delete();
        LevelType_GuiOnly = null;
        TypedExtension = null;
        // Both back-links on the parents are cleared before base.Delete, so neither parent keeps a
        // reference to this instance.
        __EQ_IN._VS = null;
        __EQ_IN = null;
        __EQ_VS_._IN_ = null;
        __EQ_VS_ = null;
        base.Delete();
    }
}
}
