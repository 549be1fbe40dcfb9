/*
 * Holds the fixed payments table: one row per dividend period, linked by Href to the period's
 * PeriodId, which the dividend period callbacks keep in step. UpdatePaymentCurrency rewrites every
 * row's currency from the deal's settlement currency. RowLoadedFromXml fills gaps in the linked
 * period row from the loaded payment.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System;
    using System.Data;
      
    public class __EQ_DS_IN_JP__FixedPayments : TypedPropertyInstance_DataTable
    {
        public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;
        
        public __EQ_DS_IN_JP__FixedPayments(__EQ_DS_IN_JP_ __eq_ds_in_jp_) : base(__eq_ds_in_jp_, __eq_ds_in_jp_.TypedExtension.FixedPayments)
        {
            __EQ_DS_IN_JP_ = __eq_ds_in_jp_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_ = null;
            base.Delete();
        }

        public void UpdatePaymentCurrency()
        {
            foreach (DataRow row in ValueDataTable.Rows)
            {            
                row["Currency"] = __EQ_DS_IN_JP_.__EQ_DS_IN_.__EQ_DS_.SettlementCurrency.Value;
            }
        }

        public override void RowLoadedFromXml(DataRow fixedPaymentDataRow)
        {
            long id=(long)fixedPaymentDataRow["Href"];
            DataRow dividendPeriodRow = __EQ_DS_IN_JP_.DividendPeriods.ValueDataTable.Rows.Find(id);
            long periodMultiplier=(long)fixedPaymentDataRow["PeriodMultiplier"];
            // The first payment's multiplier becomes the fixed-leg payment delay in working days.
            // The period row's multiplier and fixed-leg payment date are filled only when the file
            // left them blank.
            if (id == 1)
            {
                __EQ_DS_IN_JP_.PaymentDelayInWorkingDays_FixedLegs.ValueInteger=periodMultiplier;
            }
            if (dividendPeriodRow["periodMultiplier_FixedLegs"] == DBNull.Value)
            {
                dividendPeriodRow["periodMultiplier_FixedLegs"]=periodMultiplier;
            }
            if (dividendPeriodRow["PaymentDate_FixedLegs"] == DBNull.Value)
            {
                dividendPeriodRow["PaymentDate_FixedLegs"] = SeveralWorkingDaysJumper.Compute((DateTime)dividendPeriodRow["ValuationDate"], (int)periodMultiplier, "F", DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }
        }
    }
}
