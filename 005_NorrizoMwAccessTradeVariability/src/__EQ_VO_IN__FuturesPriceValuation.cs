//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Instance of the FuturesPriceValuation checkbox defined on __EQ_VO_IN, owned by one __EQ_VO_IN_;
/// the base gets that definition through the owner's TypedExtension.
/// </summary>
public class __EQ_VO_IN__FuturesPriceValuation : TypedPropertyInstance_Boolean
{
  public __EQ_VO_IN_ __EQ_VO_IN_;
  
  public __EQ_VO_IN__FuturesPriceValuation(__EQ_VO_IN_ __EQ_VO_in_)
    : base(__EQ_VO_in_, __EQ_VO_in_.TypedExtension.FuturesPriceValuation)
  {
    this.__EQ_VO_IN_ = __EQ_VO_in_;
  }
  
  public override void Delete()
  {
    this.__EQ_VO_IN_ = null;
    base.Delete();
  }
  
  /// <summary>
  /// The value starts as false, so the box is unchecked until it is set.
  /// </summary>
  public override void InitializeValue()
  {
    ValueBoolean = false;
  }
}
}
