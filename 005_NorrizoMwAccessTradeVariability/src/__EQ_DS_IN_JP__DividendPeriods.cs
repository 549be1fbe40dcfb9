/*
 * Keeps the dividend period table consistent with the rest of the trade. RowChanging validates
 * edited dates and strikes before they are committed, and RowUpdated then derives payment dates,
 * fixed amounts and the deal's start and end dates. Each period is mirrored into the FixedPayments
 * table through its PeriodId, and those rows are added, updated and removed as periods are
 * inserted, edited or deleted. RowLoadedFromXml completes rows read from XML, and
 * ValueChanged_WhileLoadingFromXml recomputes table-wide values. ComputeFixedAmounts recomputes
 * every row's fixed amount from a given unit count.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System;
    using System.Data;
      
    public class __EQ_DS_IN_JP__DividendPeriods : TypedPropertyInstance_DataTable
    {
        /// <summary>
        /// These are positions in the priorCellValues arrays passed to the row callbacks, so they
        /// must match the table's column order. RowDeleted looks up position 0 directly.
        /// </summary>
        const int COLUMN_ID_StartDate=1;
        const int COLUMN_ID_EndDate=2;
        const int COLUMN_ID_ValuationDate=3;
        const int COLUMN_ID_FixedStrike=4;
        const int COLUMN_ID_FixedAmount=5;
        const int COLUMN_ID_PaymentDate_Dividends=6;
        const int COLUMN_ID_PaymentDate_FixedLegs=7;
        /// <summary>
        /// Positions 8 and 9 have no constant here, so the fixed-leg multiplier sits at 10.
        /// </summary>
        const int COLUMN_ID_PeriodMultiplier_FixedLegs=10;
        
        public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;
        
        public __EQ_DS_IN_JP__DividendPeriods(__EQ_DS_IN_JP_ __eq_ds_in_jp_) : base(__eq_ds_in_jp_, __eq_ds_in_jp_.TypedExtension.DividendPeriods)
        {
            __EQ_DS_IN_JP_ = __eq_ds_in_jp_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Called when the value changes during XML loading. It passes the whole table to the
        /// deal's NumberOfYears, StartOn and EndOn and to the dividend payment delay, so each can
        /// recompute from all periods.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            __EQ_DS_ __eq_ds_=__EQ_DS_IN_JP_.__EQ_DS_IN_.__EQ_DS_;
            __eq_ds_.NumberOfYears.Compute(ValueDataTable);
            __eq_ds_.StartOn.Compute(ValueDataTable);
            __eq_ds_.EndOn.Compute(ValueDataTable);
            __EQ_DS_IN_JP_.PaymentDelayInWorkingDays_Dividends.Compute(ValueDataTable);
        }
        
        /// <summary>
        /// Creates the FixedPayments companion row for a new period. Href carries the PeriodId that
        /// later Find calls use, the currency comes from the deal's settlement currency, and amount
        /// and multiplier copy the period's FixedAmount and fixed-leg multiplier.
        /// </summary>
        public override void RowInserted(DataRow dividendPeriodRow)
        {
            DataTable dataTable_FixedPayments=__EQ_DS_IN_JP_.FixedPayments.ValueDataTable;
            DataRow newDataRow_FixedPayments=dataTable_FixedPayments.NewRow();
            newDataRow_FixedPayments["Href"]=dividendPeriodRow["PeriodId"];
            newDataRow_FixedPayments["Currency"]=__EQ_DS_IN_JP_.__EQ_DS_IN_.__EQ_DS_.SettlementCurrency.Value;
            newDataRow_FixedPayments["Amount"]=dividendPeriodRow["FixedAmount"];
            newDataRow_FixedPayments["PeriodMultiplier"]=dividendPeriodRow["periodMultiplier_FixedLegs"];
            dataTable_FixedPayments.Rows.Add(newDataRow_FixedPayments);
        }
        
        public override void RowUpdated(DataRow updatedDividendPeriodRow, object[] priorCellValues)
        {
            __EQ_DS_ __eq_ds_=__EQ_DS_IN_JP_.__EQ_DS_IN_.__EQ_DS_;
            // The checks below rely on periods numbered 1 to n in row order: PeriodId 1 is the
            // first period and PeriodId equal to the row count is the last.
            long id=(long)updatedDividendPeriodRow["PeriodId"];
            // "StartDate"...
            if (id == 1)
            {
                DateTime newValue=(DateTime)updatedDividendPeriodRow["StartDate"];
                DateTime priorValue=(DateTime)priorCellValues[COLUMN_ID_StartDate];
                if (newValue != priorValue)
                {
                    __eq_ds_.StartOn.ValueDate = newValue;
                }
            }
            // "EndDate"...
            DateTime newEndDate=(DateTime)updatedDividendPeriodRow["EndDate"];
            DateTime priorEndDate=(DateTime)priorCellValues[COLUMN_ID_EndDate];
            if (newEndDate != priorEndDate)
            {
                // Only the last period moves EndOn. With 4 periods, an end-date edit on PeriodId 4
                // updates EndOn, while an edit on PeriodId 2 does not.
                if (id == ValueDataTable.Rows.Count)
                {
                    __eq_ds_.EndOn.ValueDate = newEndDate;
                }
            }
            // "ValuationDate"...
            // ...& "PaymentDate_Dividends"...
            // ...& "PaymentDate_FixedLegs"...
            DateTime newValuationDate=(DateTime)updatedDividendPeriodRow["ValuationDate"];
            DateTime priorValuationDate=(DateTime)priorCellValues[COLUMN_ID_ValuationDate];
            // Both payment dates roll forward from the valuation date by the configured number of
            // working days, skipping the master agreement's holidays, with "F" as the roll mode.
            // They are recomputed only when the valuation date changes.
            if (newValuationDate != priorValuationDate)
            {
                updatedDividendPeriodRow["PaymentDate_Dividends"] = SeveralWorkingDaysJumper.Compute(newValuationDate, (int)__EQ_DS_IN_JP_.PaymentDelayInWorkingDays_Dividends.ValueInteger, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
                updatedDividendPeriodRow["PaymentDate_FixedLegs"] = SeveralWorkingDaysJumper.Compute(newValuationDate, (int)__EQ_DS_IN_JP_.PaymentDelayInWorkingDays_FixedLegs.ValueInteger, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }
            // ...& "FixedAmount"...
            decimal? newFixedStrike= (updatedDividendPeriodRow["FixedStrike"] != DBNull.Value ? (decimal?)(decimal)updatedDividendPeriodRow["FixedStrike"] : null);
            decimal? priorFixedStrike= (priorCellValues[COLUMN_ID_FixedStrike] != DBNull.Value ? (decimal?)(decimal)priorCellValues[COLUMN_ID_FixedStrike] : null);
            // FixedAmount is units times strike, so 1000 units at a strike of 12.5 give 12500. If
            // either value is missing the amount is cleared, and in both cases DealDescription is
            // recomputed afterwards.
            if (newFixedStrike != priorFixedStrike)
            {
                long? numberOfSharesOrBasketsXML=__eq_ds_._Contributor__of__EQ_DS_OpenUnits_._OpenUnits_.XmlValue_WriteOnly.ValueInteger;
                if ((numberOfSharesOrBasketsXML != null) && (newFixedStrike != null))
                {
                    updatedDividendPeriodRow["FixedAmount"] =(decimal)numberOfSharesOrBasketsXML *(decimal) newFixedStrike;
                }
                else
                {
                    updatedDividendPeriodRow["FixedAmount"] = DBNull.Value;
                }
                __EQ_DS_IN_JP_.__EQ_DS_IN_.__EQ_DS_.DealDescription.Compute();
            }
            // ... & the bank fee paying negociated dividends...
            decimal? newFixedAmount= (updatedDividendPeriodRow["FixedAmount"] != DBNull.Value ? (decimal?)(decimal)updatedDividendPeriodRow["FixedAmount"] : null);
            decimal? priorFixedAmount= (priorCellValues[COLUMN_ID_FixedAmount] != DBNull.Value ? (decimal?)(decimal)priorCellValues[COLUMN_ID_FixedAmount] : null);
            if (newFixedAmount != priorFixedAmount)
            {
                DataRow fixedPaymentRow=__EQ_DS_IN_JP_.FixedPayments.ValueDataTable.Rows.Find(updatedDividendPeriodRow["PeriodId"]);
                if (fixedPaymentRow != null)
                {
                    fixedPaymentRow["Amount"]=updatedDividendPeriodRow["FixedAmount"];
                }
            }
            // "PeriodMultiplier_FixedLegs"...
            long? newPeriodMultiplier_FixedLegs= (updatedDividendPeriodRow["periodMultiplier_FixedLegs"] != DBNull.Value ? (long?)(long)updatedDividendPeriodRow["periodMultiplier_FixedLegs"] : null);
            long? priorPeriodMultiplier_FixedLegs= (priorCellValues[COLUMN_ID_PeriodMultiplier_FixedLegs] != DBNull.Value ? (long?)(long)priorCellValues[COLUMN_ID_PeriodMultiplier_FixedLegs] : null);
            if (newPeriodMultiplier_FixedLegs != priorPeriodMultiplier_FixedLegs)
            {
                // Copies a changed fixed-leg multiplier, null included, to the FixedPayments row
                // found by the same PeriodId.
                __EQ_DS_IN_JP_.FixedPayments.ValueDataTable.Rows.Find(updatedDividendPeriodRow["PeriodId"])["PeriodMultiplier"]=newPeriodMultiplier_FixedLegs;
            }
        }

        /// <summary>
        /// Removes the FixedPayments row whose key equals the deleted period's first cell value,
        /// keeping one fixed payment per period.
        /// </summary>
        public override void RowDeleted(object[] deletedCellValues)
        {
            DataTable dataTable_FixedPayments=__EQ_DS_IN_JP_.FixedPayments.ValueDataTable;
            
            DataRow dataRow_FixedPayment=dataTable_FixedPayments.Rows.Find(deletedCellValues[0]);
            dataTable_FixedPayments.Rows.Remove(dataRow_FixedPayment);
		}

        /// <summary>
        /// Completes a period row read from XML. A missing dividend payment date is filled from the
        /// valuation date, with periodMultiplier_Dividends as the working-day count, and
        /// FixedAmount is aligned with units times strike.
        /// </summary>
        public override void RowLoadedFromXml(DataRow loadedDataRow)
        {
            __EQ_DS_ __eq_ds_=__EQ_DS_IN_JP_.__EQ_DS_IN_.__EQ_DS_;
            DateTime valuationDate=(DateTime)loadedDataRow["ValuationDate"];
            // "PaymentDate_Dividends"...
            if (loadedDataRow["PaymentDate_Dividends"] == DBNull.Value)
            {
                loadedDataRow["PaymentDate_Dividends"] = SeveralWorkingDaysJumper.Compute(valuationDate, Convert.ToInt32(loadedDataRow["periodMultiplier_Dividends"]), "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }
            // "FixedAmount"...
            long? numberOfSharesOrBasketsXML=__eq_ds_._Contributor__of__EQ_DS_OpenUnits_._OpenUnits_.XmlValue_WriteOnly.ValueInteger;
            decimal? fixedStrike= (loadedDataRow["FixedStrike"] != DBNull.Value ? (decimal?)(decimal)loadedDataRow["FixedStrike"] : null);
            if ((numberOfSharesOrBasketsXML != null) && (fixedStrike != null))
            {
                decimal fixedAmount=(decimal)numberOfSharesOrBasketsXML * (decimal)fixedStrike;
                // Writes only when the stored amount is missing or differs, so a matching amount
                // leaves the row untouched. For example, 500 units at 2.0 replace a stored 900
                // with 1000.
                if (loadedDataRow["FixedAmount"] == DBNull.Value || (decimal)loadedDataRow["FixedAmount"] != fixedAmount)
                {
                    loadedDataRow["FixedAmount"]=fixedAmount;
                }
            }
            else if (loadedDataRow["FixedAmount"] != DBNull.Value)
            {
                loadedDataRow["FixedAmount"]=DBNull.Value;
            }
        }
        
        /// <summary>
        /// Returns the message to show, or null to accept the edit. focusedRowHandle is used
        /// directly as the index into ValueDataTable.Rows, so it must follow the table's row order.
        /// </summary>
        public override string RowChanging(string focusedColumnName, int focusedRowHandle, object value)
        {
            switch (focusedColumnName)
            {
                // The start must come before its own end and not before the previous period's end,
                // so periods may touch but not overlap. A prior end on day 10 allows a start on
                // day 10 but not on day 9.
                case "StartDate": 
                    DateTime startDate_value=(DateTime)value;
                    DateTime endDate_current=(DateTime)ValueDataTable.Rows[focusedRowHandle]["EndDate"];
                    if (startDate_value >= endDate_current)
                    {
                        return "The 'Start Date' of a given period must be strictly inferior to the 'End Date' of the same period.";
                    }
					if (focusedRowHandle != 0) // if this is not the first row of the period table...
                    {
                        DateTime endDate_prior=(DateTime)ValueDataTable.Rows[focusedRowHandle-1]["EndDate"];
                        if (startDate_value < endDate_prior)
                        {
                            return "The 'Start Date' of a given period must be superior or equal to the 'End Date' of the prior period.";
                        }
                    }
                    break;

                // The end must come after its own start and no later than the next period's start;
                // the last row has no upper bound.
                case "EndDate": 
                    DateTime endDate_value=(DateTime)value;
                    DateTime startDate_current=(DateTime)ValueDataTable.Rows[focusedRowHandle]["StartDate"];
                    if (endDate_value <= startDate_current)
                    {
                        return "The 'End Date' of a given period must be strictly superior to the 'Start Date' of the same period.";
                    }
					if (focusedRowHandle < ValueDataTable.Rows.Count - 1) // if this is not the last row of the period table...
                    {
                        DateTime startDate_next=(DateTime)ValueDataTable.Rows[focusedRowHandle+1]["StartDate"];
                        if (endDate_value > startDate_next)
                        {
                            return "The 'End Date' of a given period must be inferior or equal to the 'Start Date' of the next period.";
                        }
                    }
                    break;

                // Together these checks require the valuation date to be strictly after the
                // period's start and on or after its end.
                case "ValuationDate": 
                    DateTime valuationDate_value=(DateTime)value;
                    DateTime startDate_=(DateTime)ValueDataTable.Rows[focusedRowHandle]["StartDate"];
                    DateTime endDate_=(DateTime)ValueDataTable.Rows[focusedRowHandle]["EndDate"];
                    if (valuationDate_value <= startDate_)
                    {
                        return "The 'Valuation Date' of a given period must be strictly superior to the 'Start Date' of the same period.";
                    }
                    if (valuationDate_value < endDate_)
                    {
                        return "The 'Valuation Date' of a given period must be superior or equal to the 'End Date' of the same period.";
                    }
                    break;

                // A blank strike is accepted, but a set strike must be greater than zero. Columns
                // not listed here pass without checks.
                case "FixedStrike": 
                    decimal? fixedStrike=(decimal?)value;
                    if (fixedStrike != null)
                    {
                        if (fixedStrike <= 0.0m)
                        {
                            return "The 'Fixed Strike' must be positive.";
                        }
                    }
                    break;
 			}
            return null;
        }
        
        /// <summary>
        /// Sets FixedAmount on every row to units times strike. It clears rows with a blank strike,
        /// and clears all rows when numberOfSharesOrBaskets is null; unlike RowLoadedFromXml, it
        /// writes even unchanged values.
        /// </summary>
        public void ComputeFixedAmounts(long? numberOfSharesOrBaskets)
        {
            foreach (DataRow row in ValueDataTable.Rows)
            {
                if (numberOfSharesOrBaskets != null)
                {
                    if (row["FixedStrike"] != DBNull.Value)
                    {
                        row["FixedAmount"] =(decimal)numberOfSharesOrBaskets *(decimal) row["FixedStrike"];
                    }
                    else
                    {
                        row["FixedAmount"] = DBNull.Value;
                    }
                }
                else
                {
                    row["FixedAmount"] =DBNull.Value;
                }
            }
        }
    }
}
