/*
 * Per-trade instance of the listed-expiry entry that owns the year and month selector instances.
 * SetExpiryDate turns the chosen year and month into a concrete date. It looks up the exchange of
 * the trade's equity underlying, picks the share-option or index-option day-in-month code, gathers
 * the exchange holiday dates and the holiday direction, and writes the computed date into the
 * GUI-only valuation date.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_ListedExpiryDateEntry_ : TypedExtensionInstance {

		public __EQ_VO_ __EQ_VO_;
		public __EQ_VO_ListedExpiryDateEntry TypedExtension;
		public __EQ_VO_ListedExpiryDateEntry__ExpiryYear ExpiryYear;
		public __EQ_VO_ListedExpiryDateEntry__ExpiryMonth ExpiryMonth;

		public __EQ_VO_ListedExpiryDateEntry_ (__EQ_VO_ __EQ_VO) : base (__EQ_VO, __EQ_VO.RuleSet.__EQ_VO_ListedExpiryDateEntry) {
			__EQ_VO_ = __EQ_VO;
			__EQ_VO_._ListedExpiryDateEntry_ = this;
			TypedExtension = RuleSet.__EQ_VO_ListedExpiryDateEntry;
			ExpiryYear = new __EQ_VO_ListedExpiryDateEntry__ExpiryYear (this);
			ExpiryMonth = new __EQ_VO_ListedExpiryDateEntry__ExpiryMonth (this);
		}

		public override void Delete () {
			ExpiryYear.Delete();
			ExpiryYear = null;
			ExpiryMonth.Delete();
			ExpiryMonth = null;
			TypedExtension = null;
			__EQ_VO_._ListedExpiryDateEntry_ = null;
			__EQ_VO_ = null;
			base.Delete();
		}

		public void SetExpiryDate () {
			// Both selections are required. The selector item lists hold digit strings such as
			// 2031 and 07, which Int32.Parse turns into 2031 and 7.
			if(ExpiryYear.Value == null || ExpiryMonth.Value == null) return;
			int year = Int32.Parse(ExpiryYear.Value);
			int month = Int32.Parse(ExpiryMonth.Value);
			Norrizo.MwAccess.DataSetFactory.Equity.ExchangeRow exchangeRow = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
			string shareOptionExpiryDayInMonthCode;
			// When the trade has neither a share branch nor an index branch, no day-in-month code
			// applies and the valuation date is left unchanged.
			if(__EQ_VO_._SH_ != null) {
				shareOptionExpiryDayInMonthCode = exchangeRow.ShareOptionExpiryDayInMonthCode;
			} else if(__EQ_VO_._IN_ != null) {
				shareOptionExpiryDayInMonthCode = exchangeRow.IndexOptionExpiryDayInMonthCode;
			} else {
				return;
			}
			string expiryDirectionIfHoliday = exchangeRow.ExpiryDirectionIfHoliday;
			List<string> holidayDates = new List<string>();
			foreach(Norrizo.MwAccess.DataSetFactory.Equity.HolidayRow holidayRow in exchangeRow.GetHolidayRows()) {
				holidayDates.Add(holidayRow.Date);
			}
			DateTime expiryDate = EquityListedDerivativeExpiryCalculator.Compute(year, month, shareOptionExpiryDayInMonthCode, holidayDates, expiryDirectionIfHoliday);
			__EQ_VO_ValuationDate_GuiOnly__Date_GuiOnly date_GuiOnly = __EQ_VO_._ValuationDate_GuiOnly_.Date_GuiOnly;
			// The flag is true only while the assignment runs, so the date's change handling can
			// see that this update came from the expiry selector.
			date_GuiOnly.UpdatingFromListedExpiryDateSelector = true;
			date_GuiOnly.ValueDate = expiryDate;
			date_GuiOnly.UpdatingFromListedExpiryDateSelector = false;
		}

	}
}
