//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Integer property instance on __EQ_VO_; it gets its definition from the owner's
/// TypedExtension.NumberOfWorkingDays.
/// </summary>
public class __EQ_VO__NumberOfWorkingDays : TypedPropertyInstance_Integer
{
  public __EQ_VO_ __EQ_VO_;
  
  public __EQ_VO__NumberOfWorkingDays(__EQ_VO_ __eq_vo_)
    : base(__eq_vo_, __eq_vo_.TypedExtension.NumberOfWorkingDays)
  {
    this.__EQ_VO_ = __eq_vo_;
  }
  
  public override void Delete()
  {
    __EQ_VO_ = null;
    base.Delete();
  }
  
    /// <summary>
    /// Sets no value itself; during loading it only asks the sibling ExpectedN property of the same
    /// __EQ_VO_ instance to run ComputeExpectedN_WithOnTradeRegisteredHolidays.
    /// </summary>
    public override void InitializeValueWhileLoading()
    {
		this.__EQ_VO_.ExpectedN.ComputeExpectedN_WithOnTradeRegisteredHolidays();
	}
}
}
