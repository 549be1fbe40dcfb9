//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO_IN_AM_NONE__initialized : TypedPropertyInstance_Boolean
{
  public __EQ_VO_IN_AM_NONE_ __EQ_VO_IN_AM_NONE_;
  
  /// <summary>
  /// The owner must already have TypedExtension set, because the definition passed to the base
  /// comes from TypedExtension.initialized.
  /// </summary>
  public __EQ_VO_IN_AM_NONE__initialized(__EQ_VO_IN_AM_NONE_ __eq_op_sh_eu_NONE_)
    : base(__eq_op_sh_eu_NONE_, __eq_op_sh_eu_NONE_.TypedExtension.initialized)
  {
    this.__EQ_VO_IN_AM_NONE_ = __eq_op_sh_eu_NONE_;
  }
  
  public override void Delete()
  {
    this.__EQ_VO_IN_AM_NONE_ = null;
    base.Delete();
  }
  
  /// <summary>
  /// Left empty, so this instance sets no starting value, whereas FuturesPriceValuation starts at
  /// false.
  /// </summary>
  public override void InitializeValue()
  {
  }
}
}
