/*
 * Stores the return leg's effective date, defaulting to the creation date of the product type
 * selection. A GUI edit makes the swap recompute its dates before ValueChangedEvent is raised, so
 * listeners see the recomputed dates. Tenor and termination handling read this date.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_Date
  {
    public __EQ_SW_ __EQ_SW_;

    public event EventDelegate ValueChangedEvent;

    public __EQ_SW__returnLeg_effectiveDate_adjustableDate_UnadjustedDate(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_effectiveDate_adjustableDate_UnadjustedDate)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    public override void InitializeValue()
    {
      ValueDate = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate;
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      __EQ_SW_.ComputeDates();

      if (ValueChangedEvent != null)
      {
        ValueChangedEvent();
      }
    }
  }
}
