/*
 * Integer property for the dividend payment delay in working days, with a default of 3.
 * BeforeChanging screens each edit, and ValueChanged_OccuringInTheGui copies an accepted value
 * into every dividend period row. Compute reads the value back from a table of those rows.
 */
using System;
using System.Data;
using System.Globalization;
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_JP__PaymentDelayInWorkingDays_Dividends
    : TypedPropertyInstance_Integer
  {
    public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;

    public __EQ_DS_IN_JP__PaymentDelayInWorkingDays_Dividends(__EQ_DS_IN_JP_ __eq_ds_in_jp_)
      : base(__eq_ds_in_jp_, __eq_ds_in_jp_.TypedExtension.PaymentDelayInWorkingDays_Dividends)
    {
      __EQ_DS_IN_JP_ = __eq_ds_in_jp_;
    }

    public override void Delete()
    {
      __EQ_DS_IN_JP_ = null;
      base.Delete();
    }
    public override void InitializeValue()
    {
      ValueInteger = 3;
    }
    /// <summary>
    /// Writes the delay into periodMultiplier_Dividends of each grid row and recomputes
    /// PaymentDate_Dividends from that row's ValuationDate through SeveralWorkingDaysJumper,
    /// passing "F" and the HolidayDays of _EQ_. Every row needs a ValuationDate, because the
    /// DateTime cast fails on an empty cell. An empty grid changes nothing.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
      var value_of_days = (int)ValueInteger.Value;
      var col = "ValuationDate";
      var MasterAgreementSelecting_ = DocumentTypeInstance._MasterAgreementSelecting_;
      foreach( DataRow Row in __EQ_DS_IN_JP_.DividendPeriods.ValueDataTable.Rows )
      {
        Row[ "periodMultiplier_Dividends" ] = value_of_days;
        var ValuationDate = (DateTime)Row[ col ];
        Row[ "PaymentDate_Dividends" ] = SeveralWorkingDaysJumper.Compute(
          ValuationDate,
          value_of_days,
          "F",
          MasterAgreementSelecting_._EQ_.HolidayDays
        );
      }
    }
    /// <summary>
    /// Reading only the first row is enough, because the GUI handler writes one value to every row.
    /// With no rows it falls back to InitializeValue, so the value becomes 3; a first-row
    /// multiplier of 5 gives 5.
    /// </summary>
    public void Compute( DataTable dataTable )
    {
      if( dataTable.Rows.Count == 0 )
      {
        InitializeValue();
        return;
      }
      ValueInteger = (long) dataTable.Rows[ 0 ][ "periodMultiplier_Dividends" ];
    }

    /// <summary>
    /// Returns true to refuse the change. Zero is accepted. A non-numeric string is refused with a
    /// message.
    /// </summary>
    public override bool BeforeChanging(object oldValue, object newValue)
    {
      // A null newValue is not equal to "", so it goes on to TryParse, which returns false and
      // refuses it.
      if( (string)newValue == "" )
      {
        System.Windows.Forms.MessageBox.Show( "The value of 'Payment delay' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value." );
        return true;
      }
      long parsedValue;
      if( !long.TryParse( (string) newValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedValue ) )
      {
        System.Windows.Forms.MessageBox.Show( "The value of 'Payment delay' must be a whole number.\n\n=> You will have to press the 'Escape' key to restore the last correct value." );
        return true;
      }
      if( parsedValue < 0 )
      {
        System.Windows.Forms.MessageBox.Show( "The value of 'Payment delay' must be positive.\n\n=> You will have to press the 'Escape' key to restore the last correct value." );
        return true;
      }
      return false;
    }
  }
}
