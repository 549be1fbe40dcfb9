/*
 * Per-trade instance of the listed expiry entry, holding the year and month selections.
 * SetExpiryDate turns a complete selection into a date using the expiry rules of the underlying's
 * exchange. It writes that date into the GUI-only valuation date of the EQ_VS instance. The
 * constructor and Delete link and unlink this instance with the parent's _ListedExpiryDateEntry_
 * slot.
 */
using System.Collections.Generic;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_ListedExpiryDateEntry_
        : TypedExtensionInstance
    {
        public __EQ_VS_ __EQ_VS_;
        public __EQ_VS_ListedExpiryDateEntry TypedExtension;

        public __EQ_VS_ListedExpiryDateEntry__ExpiryYear ExpiryYear;
        public __EQ_VS_ListedExpiryDateEntry__ExpiryMonth ExpiryMonth;

        public __EQ_VS_ListedExpiryDateEntry_(__EQ_VS_ __EQ_VS)
        : base(__EQ_VS, __EQ_VS.RuleSet.__EQ_VS_ListedExpiryDateEntry)
        {
            this.__EQ_VS_ = __EQ_VS;
            this.__EQ_VS_._ListedExpiryDateEntry_ = this;

            TypedExtension = this.RuleSet.__EQ_VS_ListedExpiryDateEntry;

            ExpiryYear = new __EQ_VS_ListedExpiryDateEntry__ExpiryYear(this);
            ExpiryMonth = new __EQ_VS_ListedExpiryDateEntry__ExpiryMonth(this);
        }

        public override void Delete()
        {
            ExpiryYear.Delete(); ExpiryYear = null;
            ExpiryMonth.Delete(); ExpiryMonth = null;
            TypedExtension = null;

            this.__EQ_VS_._ListedExpiryDateEntry_ = null;
            this.__EQ_VS_ = null;

            base.Delete();
        }

        /// <summary>
        /// Called from the year and month controls. It does nothing until both are chosen.
        /// </summary>
        public void SetExpiryDate()
        {
            if (ExpiryYear.Value == null || ExpiryMonth.Value == null)
                return;

            // int.Parse would throw on non-numeric text. The year and month lists only offer digit
            // strings, so "07" parses to 7.
            int year = int.Parse(ExpiryYear.Value);
            int month = int.Parse(ExpiryMonth.Value);

            ExchangeRow er = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
            string dayInMonthCode;
            // A share underlying takes the exchange's share-option day code, and an index
            // underlying takes its index-option code. If the trade has neither, the method returns
            // without changing the date.
            if (__EQ_VS_._SH_ != null)
                dayInMonthCode = er.ShareOptionExpiryDayInMonthCode;
            else if (__EQ_VS_._IN_ != null)
                dayInMonthCode = er.IndexOptionExpiryDayInMonthCode;
            else
                return;

            string expiryDirectionIfHoliday = er.ExpiryDirectionIfHoliday;

            // Each holiday row contributes its Date string. The list is passed with the day code
            // and the holiday direction rule to the expiry calculator.
            List<string> holidaysAsIso = new List<string>();
            foreach (var holiday in er.GetHolidayRows())
                holidaysAsIso.Add(holiday.Date);

            var expiryDate = EquityListedDerivativeExpiryCalculator.Compute(year, month, dayInMonthCode, holidaysAsIso, expiryDirectionIfHoliday);

            var d = __EQ_VS_._ValuationDate_GuiOnly_.Date_GuiOnly;
            // The flag is raised only for the single assignment and lowered right after, so it is
            // true exactly while the new date is being written.
            d.UpdatingFromListedExpiryDateSelector = true;
            d.ValueDate = expiryDate;
            d.UpdatingFromListedExpiryDateSelector = false;
        }
    }
}
