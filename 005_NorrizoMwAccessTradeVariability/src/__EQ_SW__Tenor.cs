/*
 * Turns a chosen tenor label into a termination date for the return leg when the tenor is edited
 * in the GUI. The label is mapped to counts of weeks, months and years, which are added to the
 * effective date. Without listed expiries the sum is passed with the holiday list to
 * SeveralWorkingDaysJumper. With listed expiries it is snapped to the exchange's expiry day for a
 * share or index underlying. Nothing changes while the effective date is empty.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System;
  using System.Collections.Generic;

  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__Tenor : TypedPropertyInstance_ItemList_Constant
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__Tenor(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.Tenor)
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
      int weeks = 0;
      int months = 0;
      int years = 0;

      // A label not listed here falls to default and leaves all three counts at zero, so no period
      // is added.
      switch (Value.Trim())
      {
        case "1w":
          weeks = 1;
          break;
        case "2w":
          weeks = 2;
          break;
        case "3w":
          weeks = 3;
          break;
        case "1m":
          months = 1;
          break;
        case "2m":
          months = 2;
          break;
        case "3m":
          months = 3;
          break;
        case "4m":
          months = 4;
          break;
        case "5m":
          months = 5;
          break;
        case "6m":
          months = 6;
          break;
        case "9m":
          months = 9;
          break;
        case "1y":
          years = 1;
          break;
        case "1y1m":
          years = 1;
          months = 1;
          break;
        case "1y6m":
          years = 1;
          months = 6;
          break;
        case "2y":
          years = 2;
          break;
        case "3y":
          years = 3;
          break;
        case "4y":
          years = 4;
          break;
        case "5y":
          years = 5;
          break;
        case "6y":
          years = 6;
          break;
        case "7y":
          years = 7;
          break;
        case "8y":
          years = 8;
          break;
        case "9y":
          years = 9;
          break;
        case "10y":
          years = 10;
          break;
        case "11y":
          years = 11;
          break;
        case "12y":
          years = 12;
          break;
        case "13y":
          years = 13;
          break;
        case "14y":
          years = 14;
          break;
        case "15y":
          years = 15;
          break;
        case "20y":
          years = 20;
          break;
        case "25y":
          years = 25;
          break;
        case "30y":
          years = 30;
          break;
        case "40y":
          years = 40;
          break;
        case "50y":
          years = 50;
          break;
        default:
          break;
      }

      if (!__EQ_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate.HasValue)
      {
        return;
      }

      DateTime effectiveDate = __EQ_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate.Value;

      List<DateTime> holidayDays = __EQ_SW_._MasterAgreementSelecting_EQ_.HolidayDays;

      if (!__EQ_SW_.IsListedExpiries.ValueBoolean)
      {
        // Years, then months, then days are added. For example, 31 Jan with "1y1m" gives 31 Jan of
        // the next year, then the last day of February, because AddMonths clamps to the month's
        // end.
        DateTime basicTerminationDate = effectiveDate.AddYears(years).AddMonths(months).AddDays(weeks * 7);

        __EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate = SeveralWorkingDaysJumper.Compute(basicTerminationDate, 0, "F", holidayDays);
      }
      else
      {
        ExchangeRow exchangeRow = __EQ_SW_._MasterAgreementSelecting_EQ_.Underlying.ExchangeRow;

        string expiryDayInMonthCode;
        
        // The share or index extension decides which exchange expiry rule applies. With neither
        // extension the termination date is left unchanged.
        if (__EQ_SW_._SH_ != null)
        {
          expiryDayInMonthCode = exchangeRow.ShareOptionExpiryDayInMonthCode;
        }
        else if (__EQ_SW_._IN_ != null)
        {
          expiryDayInMonthCode = exchangeRow.IndexOptionExpiryDayInMonthCode;
        }
        else
        {
          return;
        }

        // Walks month by month from the effective date, asking the engine for the expiry of the
        // current month. It stops at the first expiry on or after the effective date, or once the
        // candidate reaches the effective date plus the tenor. With an all-zero tenor the loop
        // never runs and the effective date itself is used.
        DateTime firstListedExpiryDate = effectiveDate;
        while (firstListedExpiryDate < effectiveDate.AddMonths(months).AddYears(years).AddDays(weeks * 7))
        {
          firstListedExpiryDate = ExpiryRectifierEngine.GetExpiry(expiryDayInMonthCode, holidayDays, firstListedExpiryDate.Month, firstListedExpiryDate.Year);

          if (firstListedExpiryDate >= effectiveDate)
          {
            break;
          }

          firstListedExpiryDate = firstListedExpiryDate.AddMonths(1);
        }

        // We always use (most of the time weirdly) the first listed expiry date.

        DateTime nextBasicListedTerminationDate = firstListedExpiryDate.AddYears(years).AddMonths(months).AddDays(weeks * 7);

        // The tenor is added to the first listed expiry, not to the effective date, and the result
        // becomes the expiry day of that target month. For example, a "3m" tenor from a March
        // first expiry lands on the June expiry.
        DateTime nextTerminationDate = ExpiryRectifierEngine.GetExpiry(expiryDayInMonthCode, holidayDays, nextBasicListedTerminationDate.Month, nextBasicListedTerminationDate.Year);

        __EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate = nextTerminationDate;
      }
    }
  }
}
