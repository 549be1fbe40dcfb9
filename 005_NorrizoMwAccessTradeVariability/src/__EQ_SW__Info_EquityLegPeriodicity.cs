/*
 * Holds the equity leg periodicity string of the parent swap and, on a GUI edit, throws before the
 * base handler runs when the value asks for weekly or daily steps while listed expiries are
 * switched on.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System;

  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__Info_EquityLegPeriodicity : TypedPropertyInstance_String
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__Info_EquityLegPeriodicity(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.Info_EquityLegPeriodicity)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      // The check is a case-insensitive substring match, so any value containing a 'w' or 'W'
      // counts as weekly, e.g. "2W".
      if (Value.ToLower().Contains("w"))
      {
        if (__EQ_SW_.IsListedExpiries.ValueBoolean)
        {
          throw new Exception("Cannot use weekly periodicity with Listed expiry dates");
        }
      }

      if (Value.ToLower().Contains("d"))
      {
        if (__EQ_SW_.IsListedExpiries.ValueBoolean)
        {
          throw new Exception("Cannot use daily periodicity with listed expiry dates");
        }
      }

      base.ValueChanged_OccuringInTheGui();
    }
  }
}
