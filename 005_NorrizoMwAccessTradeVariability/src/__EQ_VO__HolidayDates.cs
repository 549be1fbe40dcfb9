//--- System extension Using directives --------------------
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_VO__HolidayDates : TypedPropertyInstance_DataTable
{
  public __EQ_VO_ __EQ_VO_;
  
  public __EQ_VO__HolidayDates(__EQ_VO_ __eq_vo_)
    : base(__eq_vo_, __eq_vo_.TypedExtension.HolidayDates)
  {
    this.__EQ_VO_ = __eq_vo_;
  }
  
  public override void Delete()
  {
    __EQ_VO_ = null;
    base.Delete();
  }
  
	/// <summary>
	/// Fills the table with the underlying exchange's weekday holidays from the observation start
	/// date to the valuation date, both ends included; for example, a holiday on the valuation date
	/// itself is kept, and one on a Saturday inside the range is skipped.
	/// </summary>
	public override void InitializeValueWhileLoading()
	{
		DateTime? startDate = this.__EQ_VO_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate;
		DateTime? endDate = this.__EQ_VO_._ValuationDate_GuiOnly_?.Date_GuiOnly.ValueDate;
		// If either date is missing, including when no valuation-date instance exists, the table
		// stays unchanged; if the start is after the end, no rows are added.
		if ((startDate == null) || (endDate == null)) return;
		DateTime b = startDate.Value;
		DateTime e = endDate.Value;
		foreach (HolidayRow xr in this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.GetHolidayRows())
		{
			// Holiday rows must hold dates as year-month-day; any other format makes ParseExact
			// throw.
			DateTime date = DateTime.ParseExact(xr.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
			if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday) continue;

			if (b <= date && date <= e) {
				// Rows are appended to what the table already holds, written in the current
				// culture's short date format.
				this.__EQ_VO_.HolidayDates.ValueDataTable.Rows.Add(new object[] {
					date.ToString("d")
				});
			}
		}
		
		// Marks the added rows as unchanged.
		this.__EQ_VO_.HolidayDates.ValueDataTable.AcceptChanges();	
	}
}
}
