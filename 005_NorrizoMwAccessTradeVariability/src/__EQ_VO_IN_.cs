//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Per-document instance of the __EQ_VO_IN rule-set extension; it links both ways to its __EQ_VO_
/// and __EQ_IN_ instances and owns the FuturesPriceValuation and _Underlyer_ instances.
/// </summary>
public class __EQ_VO_IN_ : TypedExtensionInstance, IContributor__of__Underlyer_
{
  private __EQ_VO_ __eq_vo_;
  public __EQ_IN_ __EQ_IN;
  public __EQ_VO_IN TypedExtension;
  
  public __EQ_VO_IN__FuturesPriceValuation FuturesPriceValuation;
  private _Underlyer_ _underlyer_;

  /// <summary>
  /// Filled by the child instances' constructors, for example __EQ_VO_IN_AEJ_ sets _AEJ_ to itself.
  /// </summary>
  public __EQ_VO_IN_AEJ_ _AEJ_;
  public __EQ_VO_IN_AM_ _AM_;
  public __EQ_VO_IN_EU_ _EU_;
  public __EQ_VO_IN_JP_ _JP_;
  public __EQ_VO_IN_EMEA_ _EMEA_;
  
  public __EQ_VO_ __EQ_VO_
  {
    get
    {
      return __eq_vo_;
    }
    set
    {
      __eq_vo_ = value;
    }
  }
  
  public _Underlyer_ _Underlyer_
  {
  	get
    {
      return _underlyer_;
    }
    set
    {
      _underlyer_ = value;
    }
  }

  public __EQ_VO_IN_(__EQ_VO_ __eq_op, __EQ_IN_ __eq_sh)
    : base(__eq_op, __eq_op.RuleSet.__EQ_VO_IN)
  {
    this.__EQ_VO_ = __eq_op;
    this.__EQ_VO_._IN_ = this;
    this.__EQ_IN = __eq_sh;
    this.__EQ_IN._VO = this;

    // Set before the property instances below, because the FuturesPriceValuation constructor reads
    // TypedExtension.FuturesPriceValuation from this instance.
    this.TypedExtension = this.RuleSet.__EQ_VO_IN;

    FuturesPriceValuation = new __EQ_VO_IN__FuturesPriceValuation(this);
this._Underlyer_ = new _Underlyer_(this);
  }
  
  /// <summary>
  /// Deletes the owned instances first, then clears each two-way link from both ends so neither
  /// parent keeps a reference to this instance, and calls base.Delete last.
  /// </summary>
  public override void Delete()
  {
this._Underlyer_.Delete();_Underlyer_ = null;
    
    FuturesPriceValuation.Delete();
    FuturesPriceValuation = null;
    
    this.TypedExtension = null;

    this.__EQ_IN._VO = null;
    this.__EQ_IN = null;

    this.__EQ_VO_._IN_ = null;
    this.__EQ_VO_ = null;

    base.Delete();
  }
}
}
