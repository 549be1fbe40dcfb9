/*
 * Integer property for the fixed-leg payment delay in working days, with a default of 3. Its
 * values go into the fixed-leg columns of the dividend period grid rather than into the
 * FixedPayments table. BeforeChanging screens edits, the GUI handler updates the grid, and Compute
 * restores the value from a table.
 */
using System;
using System.Data;
using System.Globalization;
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_JP__PaymentDelayInWorkingDays_FixedLegs
    : TypedPropertyInstance_Integer
  {
    public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;

    public __EQ_DS_IN_JP__PaymentDelayInWorkingDays_FixedLegs(__EQ_DS_IN_JP_ __eq_ds_in_jp_)
      : base(__eq_ds_in_jp_, __eq_ds_in_jp_.TypedExtension.PaymentDelayInWorkingDays_FixedLegs)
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
    /// Sets periodMultiplier_FixedLegs in each dividend period row and recomputes
    /// PaymentDate_FixedLegs from that row's ValuationDate, using SeveralWorkingDaysJumper with "F"
    /// and the HolidayDays of _EQ_. A row whose ValuationDate cell is empty makes the DateTime cast
    /// throw. With no rows, nothing happens.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
      var value_of_days = (int)ValueInteger.Value;
      var col = "ValuationDate";
      var MasterAgreementSelecting_ = DocumentTypeInstance._MasterAgreementSelecting_;
      foreach( DataRow Row in __EQ_DS_IN_JP_.DividendPeriods.ValueDataTable.Rows )
      {
        Row[ "periodMultiplier_FixedLegs" ] = value_of_days;
        var ValuationDate = (DateTime)Row[ col ];
        Row[ "PaymentDate_FixedLegs" ] = SeveralWorkingDaysJumper.Compute(
          ValuationDate,
          value_of_days,
          "F",
          MasterAgreementSelecting_._EQ_.HolidayDays
        );
      }
    }
    /// <summary>
    /// Takes the value from the first row's periodMultiplier_FixedLegs, which matches every row
    /// after a GUI edit. An empty table restores the default through InitializeValue: for example,
    /// no rows gives 3, and a first row holding 2 gives 2.
    /// </summary>
    public void Compute( DataTable dataTable )
    {
      if( dataTable.Rows.Count == 0 )
      {
        InitializeValue();
        return;
      }
      ValueInteger = (long) dataTable.Rows[ 0 ][ "periodMultiplier_FixedLegs" ];
    }

    /// <summary>
    /// Returns true to reject the edit. Empty, non-numeric and negative input are refused, while
    /// zero passes.
    /// </summary>
    public override bool BeforeChanging(object oldValue, object newValue)
    {
      // A null newValue does not match "" and is then refused by the TryParse check, which returns
      // false for null.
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
