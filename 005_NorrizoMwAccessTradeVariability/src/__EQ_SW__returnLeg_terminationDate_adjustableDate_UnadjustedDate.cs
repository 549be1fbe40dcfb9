/*
 * Keeps the return leg's termination date in step with the tenor, the equity valuation dates and
 * the interest leg. Any change, from XML or the GUI, re-derives a tenor label from the days
 * between the effective and termination dates. A GUI edit also makes the termination date the last
 * valuation date of a bullet list-date schedule and recomputes the interest leg and the swap's
 * dates. Finally it copies the value into the final valuation date.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System;
  using System.Data;

  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_terminationDate_adjustableDate_UnadjustedDate : TypedPropertyInstance_Date
  {
    public __EQ_SW_ __EQ_SW_;

    /// <summary>
    /// When true, a GUI change skips the tenor, valuation-date and interest-leg updates and only
    /// copies the value into the final valuation date.
    /// </summary>
    internal bool doNotTriggerAnyBusinessLogicWhileModifyingDates;
    /// <summary>
    /// True only during the call from the GUI handler, so the tenor pass does not also add the date
    /// to the valuation list.
    /// </summary>
    private bool fromOccuringInTheGui;

    public __EQ_SW__returnLeg_terminationDate_adjustableDate_UnadjustedDate(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_terminationDate_adjustableDate_UnadjustedDate)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    public override void ValueChanged_WhileLoadingFromXml()
    {
      // If termination changed we set a new tenor value

      DateTime effectiveDate = __EQ_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate.Value;
      // The effective date read above must be set, since .Value on an empty nullable throws.
      DateTime? terminationDate = ValueDate;
      
      if (terminationDate == null)
      {
        __EQ_SW_.Tenor.Value = null;

        return;
      }

      // Days are rounded half away from zero, so 90 days and 12 hours count as 91.
      int durationInDays = Convert.ToInt32(Math.Round((terminationDate.Value - effectiveDate).TotalDays, 0, MidpointRounding.AwayFromZero));
      
      // Beyond 638 days the label is whole years. For example, 1096 / 365.25 = 3.0007 gives "3y",
      // and 700 days (1.92) gives "2y".
      if (durationInDays > 638) // 638 days = 1.75 years
      {
        long durationInYears = Convert.ToInt64(Math.Round(Convert.ToDecimal(durationInDays) / 365.25M, 0, MidpointRounding.AwayFromZero));

        __EQ_SW_.Tenor.Value = durationInYears.ToString() + "y";
      }
      else if (durationInDays <= 10)
      {
        // Ten days or fewer, including zero or negative spans, give "1w". The bands below pick the
        // nearest label: 92 days gives "3m", 400 days gives "1y1m", and 413 to 638 days give
        // "1y6m".
        __EQ_SW_.Tenor.Value = "1w";
      }
      else if (durationInDays <= 17)
      {
        __EQ_SW_.Tenor.Value = "2w";
      }
      else if (durationInDays <= 24)
      {
        __EQ_SW_.Tenor.Value = "3w";
      }
      else if (durationInDays <= 45)
      {
        __EQ_SW_.Tenor.Value = "1m";
      }
      else if (durationInDays <= 75)
      {
        __EQ_SW_.Tenor.Value = "2m";
      }
      else if (durationInDays <= 106)
      {
        __EQ_SW_.Tenor.Value = "3m";
      }
      else if (durationInDays <= 136)
      {
        __EQ_SW_.Tenor.Value = "4m";
      }
      else if (durationInDays <= 167)
      {
        __EQ_SW_.Tenor.Value = "5m";
      }
      else if (durationInDays <= 197)
      {
        __EQ_SW_.Tenor.Value = "6m";
      }
      else if (durationInDays <= 318)
      {
        __EQ_SW_.Tenor.Value = "9m";
      }
      else if (durationInDays <= 380)
      {
        __EQ_SW_.Tenor.Value = "1y";
      }
      else if (durationInDays <= 412)
      {
        __EQ_SW_.Tenor.Value = "1y1m";
      }
      else
      {
        __EQ_SW_.Tenor.Value = "1y6m";
      }

      // If this has been done while loading the xml, we are going to
      // add the termination date in the Equity Valuation Dates.

      if (fromOccuringInTheGui == false)
      {
        // Only the XML path adds the date here, and only when the valuation table has been built.
        if (hasSchedulingMethodListDateEntry_BulletEquityNo)
        {
          if (equityValuationDates.ValueDataTable != null) // 2023/02/15: Added because in the GetClipboardXml() we want to retrieve the Xml without the drawn tables.
          {
            equityValuationDates.initializeValueWhileLoading__equityTerminationDate_AddToList();
          }
        }
      }
    }
    /// <summary>
    /// True only when every level of the scheduling-method chain down to the bullet branch exists.
    /// equityValuationDates depends on this check.
    /// </summary>
    bool hasSchedulingMethodListDateEntry_BulletEquityNo
    {
      get
      {
        if (__EQ_SW_._SchedulingMethod_ == null)
        {
          return false;
        }

        if (__EQ_SW_._SchedulingMethod_._ListDateEntry_ == null)
        {
          return false;
        }

        if (__EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_ == null)
        {
          return false;
        }

        return true;
      }
    }
    /// <summary>
    /// Follows the chain without null checks, so callers test
    /// hasSchedulingMethodListDateEntry_BulletEquityNo first.
    /// </summary>
    __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityValuationDates__GuiOnly equityValuationDates
    {
      get
      {
        return __EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_.EquityValuationDates__GuiOnly;
      }
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      if (doNotTriggerAnyBusinessLogicWhileModifyingDates == false)
      {
        fromOccuringInTheGui = true;
        this.ValueChanged_WhileLoadingFromXml();
        fromOccuringInTheGui = false;

        if (hasSchedulingMethodListDateEntry_BulletEquityNo && ValueDate != null)
        {
          // An empty table gets the termination date as its only row. DoNotTriggerBusinessLogic is
          // set around each table edit and cleared after AcceptChanges in every branch.
          if (equityValuationDates.ValueDataTable.Rows.Count == 0)
          {
            equityValuationDates.DoNotTriggerBusinessLogic = true;
            equityValuationDates.ValueDataTable.Rows.Add(new object[] { ValueDate });
            equityValuationDates.ValueDataTable.AcceptChanges();
            equityValuationDates.DoNotTriggerBusinessLogic = false;
          }
          else
          {
            DataRow maximumDataRow = null;
            DataRow equalDataRow = null;

            // A single pass finds the latest date and any row equal to the new termination date.
            foreach (DataRow dataRow in equityValuationDates.ValueDataTable.Rows)
            {
              if (maximumDataRow == null || (DateTime)dataRow[0] > (DateTime)maximumDataRow[0])
              {
                maximumDataRow = dataRow;
              }

              if ((DateTime)dataRow[0] == ValueDate)
              {
                equalDataRow = dataRow;
              }
            }

            // The date already exists: later rows beyond it are removed, so that date becomes the
            // last.
            if (equalDataRow != null)
            {
              // For example, rows 1 Mar, 1 Jun and 1 Sep with a new date of 1 Jun lose 1 Sep.
              // Walking backward keeps removals from shifting rows still to be visited.
              if ((DateTime)equalDataRow[0] != (DateTime)maximumDataRow[0]) // i.e., equalDataRow is not the last row
              {
                equityValuationDates.DoNotTriggerBusinessLogic = true;
                for (int i = equityValuationDates.ValueDataTable.Rows.Count - 1; i >= 0; i--)
                {
                  DataRow laterDataRow = equityValuationDates.ValueDataTable.Rows[i];
                  if ((DateTime)laterDataRow[0] > (DateTime)equalDataRow[0])
                  {
                    equityValuationDates.ValueDataTable.Rows.Remove(laterDataRow);
                  }
                }
                equityValuationDates.ValueDataTable.AcceptChanges();
                equityValuationDates.DoNotTriggerBusinessLogic = false;
              }
            }
            else
            {
              // With no equal row, the latest row's date is overwritten by the new termination
              // date. For example, 1 Mar, 1 Jun and 1 Sep with 15 Oct become 1 Mar, 1 Jun and 15
              // Oct.
              if (maximumDataRow != null)
              {
                equityValuationDates.DoNotTriggerBusinessLogic = true;
                maximumDataRow[0] = ValueDate;
                equityValuationDates.ValueDataTable.AcceptChanges();
                equityValuationDates.DoNotTriggerBusinessLogic = false;
              }
              else
              {
                equityValuationDates.DoNotTriggerBusinessLogic = true;
                equityValuationDates.ValueDataTable.Rows.Add(new object[] { ValueDate });
                equityValuationDates.ValueDataTable.AcceptChanges();
                equityValuationDates.DoNotTriggerBusinessLogic = false;
              }
            }
          }
        }

        // DoNotComputeDates is raised only around the interest leg's Compute. ComputeDates then
        // runs once for the whole swap.
        __EQ_SW_.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate.DoNotComputeDates = true;
        __EQ_SW_.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate.Compute();
        __EQ_SW_.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate.DoNotComputeDates = false;

        __EQ_SW_.ComputeDates();
      }

      // Runs on every GUI change, even when business logic is suppressed.
      __EQ_SW_.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate.Value = Value;
    }
  }
}
