/*
 * Holds the number of years of an __EQ_DS_ instance and keeps the dividend-period table in step
 * with it. A GUI edit adds rows to, or removes rows from, the end of either the _EU_ table or the
 * _IN_._JP_ table until the row count equals the new value. It then recomputes StartOn, EndOn and
 * DealDescription from that table and sets HasAppendAtLast. InitDividendPeriodForUtsImport instead
 * resets the table to a single period built from an expiry date and an optional strike.
 * BeforeChanging refuses empty or negative input, and Compute sets the value from a table's row
 * count.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_DS__NumberOfYears: TypedPropertyInstance_Integer
    {
        public __EQ_DS_ __EQ_DS_;

        public __EQ_DS__NumberOfYears( __EQ_DS_ __eq_ds_)
            : base( __eq_ds_, __eq_ds_.TypedExtension.NumberOfYears)
        {
            __EQ_DS_ = __eq_ds_;
        }

        public override void Delete()
        {
            __EQ_DS_ = null;
            base.Delete();
        }

        /// <summary>
        /// Starts at 0, which matches an empty dividend-period table.
        /// </summary>
        public override void InitializeValue()
        {
            ValueInteger = 0;
        }

        #region EventReceiving

        /// <summary>
        /// Reads ValueInteger.Value directly, so a value must be present; BeforeChanging refuses
        /// empty and negative entries.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            int numberOfWantedDividendPeriodRows = (int)ValueInteger.Value;
            DataTable dividendPeriods = null;
            if( __EQ_DS_._EU_ != null)
            {
                dividendPeriods = __EQ_DS_._EU_.DividendPeriods.ValueDataTable;
                int numberOfDividendPeriodRows = dividendPeriods.Rows.Count;

                // When the count already matches, the method returns at once and skips the
                // property updates at its end.
                if (numberOfWantedDividendPeriodRows == numberOfDividendPeriodRows)
                    return;

                if( numberOfWantedDividendPeriodRows > numberOfDividendPeriodRows)
                {
                    int numberOfRowsToBeCreated = numberOfWantedDividendPeriodRows - numberOfDividendPeriodRows;

                    // With an empty table, the first period starts on the date
                    // EquityListedDerivativeExpiryCalculator gives for December of the creation
                    // year with "3rdFRI" and the exchange holiday settings. Each later period
                    // starts on the previous row's EndDate.
                    if (numberOfDividendPeriodRows == 0)
                    {
                        DataRow priorDataRow = null;
                        while (numberOfRowsToBeCreated > 0)
                        {
                            DateTime periodStartDate;
                            long periodId;

                            if( priorDataRow == null)
                            {
                                DateTime creationDate = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate.Value;
                                periodStartDate = EquityListedDerivativeExpiryCalculator.Compute(creationDate.Year, 12, "3rdFRI", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.UnderlyingExchangeHolidays,
                                    DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExpiryDirectionIfHoliday);
                                periodId = 1;
                            }
                            else
                            {
                                periodStartDate = (DateTime)priorDataRow["EndDate"];
                                periodId = (long)priorDataRow["PeriodId"] + 1;
                            }
                            // Through its ref parameters the helper moves priorDataRow to the new
                            // row and decrements the counter, and that decrement is what ends the
                            // loop.
                            addNewDividendPeriodRow_EU(dividendPeriods, ref numberOfRowsToBeCreated, ref priorDataRow, periodId, periodStartDate);
                        }
                    }
                    else
                    {
                        // When rows already exist, new periods continue from the last row's
                        // EndDate and PeriodId.
                        DataRow priorDataRow = dividendPeriods.Rows[numberOfDividendPeriodRows - 1];

                        while (numberOfRowsToBeCreated > 0)
                        {
                            long periodId = (long)priorDataRow["PeriodId"] + 1;
                            DateTime periodStartDate = (DateTime)priorDataRow["EndDate"];
                            addNewDividendPeriodRow_EU(dividendPeriods, ref numberOfRowsToBeCreated, ref priorDataRow, periodId, periodStartDate);
                        }
                    }
                }
                else if( numberOfWantedDividendPeriodRows < numberOfDividendPeriodRows)
                {
                    // Surplus rows are collected from the end backwards before any is removed, so
                    // the indexes used to find them stay valid. With 5 rows and a wanted count of
                    // 3, rows 4 and 3 are collected and then removed.
                    DataRow[] rowsToBeRemoved = new DataRow[numberOfDividendPeriodRows - numberOfWantedDividendPeriodRows];
                    for (int i = numberOfDividendPeriodRows - 1; i >= numberOfWantedDividendPeriodRows; i--)
                        rowsToBeRemoved[numberOfDividendPeriodRows - 1 - i] = dividendPeriods.Rows[i];
                    foreach (DataRow dr in rowsToBeRemoved)
                        dividendPeriods.Rows.Remove(dr);
                }
                else
                    throw new Exception();
            }


            // The _IN_._JP_ table follows the same count rules, but each new row covers one
            // calendar year instead of chaining from the previous end date.
            if( __EQ_DS_._IN_ != null && __EQ_DS_._IN_._JP_ != null)
            {
                dividendPeriods = __EQ_DS_._IN_._JP_.DividendPeriods.ValueDataTable;
                int numberOfDividendPeriodRows = dividendPeriods.Rows.Count;
                
                if (numberOfWantedDividendPeriodRows == numberOfDividendPeriodRows)
                    return;
                
                if( numberOfWantedDividendPeriodRows > numberOfDividendPeriodRows)
                { 
                    int expiryYear;

                    // Without rows the year counter starts at the creation year; otherwise it
                    // starts at the year of the last EndDate. The counter is incremented before
                    // each row, so for creation year Y and a wanted count of 2 the new rows are
                    // for Y+1 and Y+2.
                    if (numberOfDividendPeriodRows == 0)
                    {
                        DateTime creationDate = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate.Value;
                        expiryYear = creationDate.Year;
                    }
                    else
                    {
                        DateTime expiryDate = (DateTime)dividendPeriods.Rows[numberOfDividendPeriodRows - 1]["EndDate"];
                        expiryYear = expiryDate.Year;
                    }

                    // PeriodIds continue from the current row count, so they stay consecutive from
                    // 1.
                    for ( long periodId = numberOfDividendPeriodRows + 1; periodId <= numberOfWantedDividendPeriodRows; periodId++)
                    { 
                        expiryYear++;
                        addDividendPeriodRow_IN_JP(dividendPeriods, periodId, expiryYear);
                    }
                }
                else if (numberOfWantedDividendPeriodRows < numberOfDividendPeriodRows)
                {
                    DataRow[] rowsToBeRemoved = new DataRow[numberOfDividendPeriodRows - numberOfWantedDividendPeriodRows];
                    for (int i = numberOfDividendPeriodRows - 1; i >= numberOfWantedDividendPeriodRows; i--)
                        rowsToBeRemoved[numberOfDividendPeriodRows - 1 - i] = dividendPeriods.Rows[i];
                    foreach (DataRow dr in rowsToBeRemoved)
                        dividendPeriods.Rows.Remove(dr);
                }
                else
                    throw new Exception();
            }


            // Property Updatings...
            __EQ_DS_.StartOn.Compute( dividendPeriods);
            // dividendPeriods holds the table handled last, so when both branches run the
            // _IN_._JP_ table is the one StartOn, EndOn and DealDescription use.
            __EQ_DS_.EndOn.Compute( dividendPeriods);
            __EQ_DS_.DealDescription.Compute();

            // On the _JP_._IN_ path, HasAppendAtLast is true exactly when the count is positive.
            if ( __EQ_DS_._JP_ != null && __EQ_DS_._JP_._IN_ != null)
            {
                TypedPropertyInstance_Boolean hasAppendAtLast_ = __EQ_DS_._JP_._IN_.HasAppendAtLast;

                if ( ValueInteger.HasValue && ValueInteger.Value > 0)
                    hasAppendAtLast_.ValueBoolean = true;
                else
                    hasAppendAtLast_.ValueBoolean = false;
            }
        }

        /// <summary>
        /// Builds one row for calendar year `year`. It starts on 1 January and ends on 31 December
        /// adjusted by SeveralWorkingDaysJumper with 0 and "B". The valuation date is 31 March of
        /// the following year adjusted the same way, and the payment date comes from the valuation
        /// date with 3 and "F". The three id columns reuse periodId.
        /// </summary>
        private void addDividendPeriodRow_IN_JP( DataTable dataTable, long periodId, int year)
        {
            DateTime startDate = new DateTime(year, 1, 1);
            DateTime endDate = SeveralWorkingDaysJumper.Compute(new DateTime(startDate.Year, 12, 31), 0, "B", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            DateTime valuationDate = SeveralWorkingDaysJumper.Compute(new DateTime(startDate.Year + 1, 3, 31), 0, "B", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);

            DataRow newRow = dataTable.NewRow();
            newRow["PeriodId"] = periodId;
            newRow["valuationDateId"] = periodId;
            newRow["paymentDateId"] = periodId;
            newRow["dateRelativeTo"] = periodId;
            newRow["StartDate"] = startDate;
            newRow["EndDate"] = endDate;
            newRow["ValuationDate"] = valuationDate;
            newRow["periodMultiplier_Dividends"] = 3;
            newRow["periodMultiplier_FixedLegs"] = 3;
            DateTime paymentDate = SeveralWorkingDaysJumper.Compute(valuationDate, 3, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            newRow["PaymentDate_Dividends"] = paymentDate;
            newRow["PaymentDate_FixedLegs"] = paymentDate;
            dataTable.Rows.Add( newRow);
        }

        /// <summary>
        /// The end date is the "3rdFRI" expiry in the start date's month, one year after the start
        /// date's year. The payment date applies _EU_.PaymentDelayInWorkingDays to the end date
        /// with "F", and the same delay is stored as periodMultiplier, so that property must have a
        /// value.
        /// </summary>
        private void addNewDividendPeriodRow_EU(DataTable dataTable, ref int numberOfRowsToBeCreated, ref DataRow priorDataRow, long periodId, DateTime periodStartDate)
        {
            DateTime endDate = EquityListedDerivativeExpiryCalculator.Compute(periodStartDate.Year + 1, periodStartDate.Month, "3rdFRI", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.UnderlyingExchangeHolidays,
                    DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExpiryDirectionIfHoliday);

            DataRow newRow = dataTable.NewRow();
            newRow["PeriodId"] = periodId;
            newRow["unadjustedEndDateId"] = periodId;
            newRow["paymentDateId"] = periodId;
            newRow["dateRelativeTo"] = periodId;
            newRow["StartDate"] = periodStartDate;
            newRow["EndDate"] = endDate;
            int paymentDelayInWorkingDays = Convert.ToInt32(__EQ_DS_._EU_.PaymentDelayInWorkingDays.ValueInteger.Value);
            newRow["periodMultiplier"] = (long)paymentDelayInWorkingDays;
            DateTime paymentDate = SeveralWorkingDaysJumper.Compute(endDate, paymentDelayInWorkingDays, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            newRow["PaymentDate"] = paymentDate;
            dataTable.Rows.Add(newRow);

            // Updating the ref arguments lets the caller chain the next row from this one and stop
            // after the requested count.
            priorDataRow = newRow;
            numberOfRowsToBeCreated--;
        }

        /// <summary>
        /// Resets the table to exactly one period and sets the count to 1. The _IN_._JP_ table
        /// takes precedence over _EU_; when neither is attached, the method returns without
        /// changing anything.
        /// </summary>
        public void InitDividendPeriodForUtsImport(DateTime expiryDate, decimal? tradedStrike)
        {
            // Initialization of the DS objects
            DataTable dividendPeriods;
            int     paymentDelayInWorkingDays;

            bool dsIndex__OR__null = __EQ_DS_._IN_ != null && __EQ_DS_._IN_._JP_ != null;
            bool dsEquity__OR__null = !dsIndex__OR__null && __EQ_DS_._EU_ != null;

            if (dsIndex__OR__null)
            {
                dividendPeriods = __EQ_DS_._IN_._JP_.DividendPeriods.ValueDataTable;
                paymentDelayInWorkingDays = 3;
            }
            else if (dsEquity__OR__null)
            {
                dividendPeriods = __EQ_DS_._EU_.DividendPeriods.ValueDataTable;
                paymentDelayInWorkingDays = Convert.ToInt32(__EQ_DS_._EU_.PaymentDelayInWorkingDays.ValueInteger.Value);
            }
            else
                return;

            ValueInteger = 1;


            // Compute dates
            DateTime startDate = new DateTime(expiryDate.Year, 1, 1);
            DateTime endDate = expiryDate;

            // On the _JP_ path the period runs over the expiry year, from 1 January to the
            // adjusted 31 December, the same as in addDividendPeriodRow_IN_JP.
            if (dsIndex__OR__null)
            {
                startDate = new DateTime(expiryDate.Year, 1, 1);
                endDate   = SeveralWorkingDaysJumper.Compute(new DateTime( expiryDate.Year, 12, 31), 0, "B", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }

            // On the _EU_ path the period runs from the December "3rdFRI" expiry of the previous
            // year to the "3rdFRI" expiry in the expiry date's own month.
            if (dsEquity__OR__null)
            {
                startDate = EquityListedDerivativeExpiryCalculator.Compute(expiryDate.Year - 1, 12, "3rdFRI",
                    DocumentTypeInstance._MasterAgreementSelecting_._EQ_.UnderlyingExchangeHolidays, DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExpiryDirectionIfHoliday);

                endDate = EquityListedDerivativeExpiryCalculator.Compute(expiryDate.Year, expiryDate.Month, "3rdFRI",
                    DocumentTypeInstance._MasterAgreementSelecting_._EQ_.UnderlyingExchangeHolidays, DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExpiryDirectionIfHoliday);
            }


            // Initialization of dividend periods data
            while (dividendPeriods.Rows.Count > 1)
                dividendPeriods.Rows.RemoveAt(dividendPeriods.Rows.Count - 1);
            // Rows after the first are removed from the end. An existing first row is reused and
            // edited in place; otherwise a new detached row is created.
            DataRow row = (dividendPeriods.Rows.Count == 0)
                ? dividendPeriods.NewRow()
                : dividendPeriods.Rows[0];

            row["PeriodId"] = 1;
            if (dsIndex__OR__null)
            {
                row["valuationDateId"] = 1;
                row["paymentDateId"]   = 1;
                row["dateRelativeTo"]  = 1;
            }
            if (dsEquity__OR__null)
            {
                row["unadjustedEndDateId"] = 1;
                row["paymentDateId"]   = 1;
                row["dateRelativeTo"]  = 1;
            }


            row["StartDate"] = startDate;
            row["EndDate"]   = endDate;
            if (dsIndex__OR__null)
            {
                DateTime valuationDate = SeveralWorkingDaysJumper.Compute(new DateTime(startDate.Year + 1, 3, 31), 0, "B", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
                row["ValuationDate"] = valuationDate;
                row["periodMultiplier_Dividends"] = 3;
                row["periodMultiplier_FixedLegs"] = 3;
                DateTime paymentDate = SeveralWorkingDaysJumper.Compute(valuationDate, 3, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
                row["PaymentDate_Dividends"]      = paymentDate;
                row["PaymentDate_FixedLegs"]      = paymentDate;
            }

            if (dsEquity__OR__null)
            {
                row["periodMultiplier"] = (long)paymentDelayInWorkingDays;
                row["PaymentDate"] = SeveralWorkingDaysJumper.Compute(endDate, paymentDelayInWorkingDays, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }

            // Without a traded strike, any FixedStrike already on a reused row is kept.
            if (tradedStrike.HasValue)
                row["FixedStrike"] = tradedStrike;

            // Only a newly created row is still Detached, so only that row is added to the table.
            if (row.RowState == DataRowState.Detached)
                dividendPeriods.Rows.Add(row);


            // Property Updatings...
            __EQ_DS_.StartOn.Compute(dividendPeriods);
            __EQ_DS_.EndOn.Compute(dividendPeriods);
            __EQ_DS_.DealDescription.Compute();

            // HasAppendAtLast is set to true to match a count of 1.
            if (dsIndex__OR__null)
            {
                __EQ_DS_._JP_._IN_.HasAppendAtLast.ValueBoolean = true;
            }
        }


        /// <summary>
        /// Takes the count directly from the table's row count, without adding or removing rows.
        /// </summary>
        public void Compute( DataTable dataTable)
        {
            ValueInteger = dataTable.Rows.Count;
        }

        /// <summary>
        /// Returning true refuses the new value, and both messages tell the user to press Escape.
        /// Empty text is checked first, so long.Parse only receives non-empty text. Zero is
        /// accepted and negative values are refused.
        /// </summary>
        public override bool BeforeChanging( object oldValue, object newValue)
        {
            if( (string)newValue == "")
            {
                MessageBox.Show("The value of 'Number of years' must not let undefined.\n\n" +
                   "=> You will have to press the 'Escape' key to restore the last correct value.");
                return true;
            }

            if( long.Parse( (string)newValue, CultureInfo.InvariantCulture) < 0)
            {
                MessageBox.Show("The value of 'Number of years' must be positive.\n\n" +
                    "=> You will have to press the 'Escape' key to restore the last correct value.");
                return true;
            }
            return false;
        }

        #endregion
    }
}
