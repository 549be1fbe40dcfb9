/*
 * Month selector of the listed-expiry entry. Its item list depends on the chosen year and the
 * trade date, and a GUI change of month triggers the owner's expiry-date computation.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_ListedExpiryDateEntry__ExpiryMonth : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

		public __EQ_VO_ListedExpiryDateEntry_ __EQ_VO_ListedExpiryDateEntry_;

		public __EQ_VO_ListedExpiryDateEntry__ExpiryMonth (__EQ_VO_ListedExpiryDateEntry_ __EQ_VO_listedExpiryDateEntry_) : base (__EQ_VO_listedExpiryDateEntry_, __EQ_VO_listedExpiryDateEntry_.TypedExtension.ExpiryMonth) {
			__EQ_VO_ListedExpiryDateEntry_ = __EQ_VO_listedExpiryDateEntry_;
		}

		public override void Delete () {
			__EQ_VO_ListedExpiryDateEntry_ = null;
			base.Delete();
		}

		public override void InitializeItemList () {
			string selectedYearString = __EQ_VO_ListedExpiryDateEntry_.ExpiryYear.Value;
			// With no year chosen, the month list is empty.
			if(selectedYearString == null) {
				SetItemList(new string[0]);
				return;
			}
			DateTime tradeDate = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate.Value;
			// Past months are left out only in the trade date's own year. For trade date
			// 2030-05-14 and year 2030 the list runs 05 to 12; for year 2031 it runs 01 to 12.
			int startMonthNumberOfYear = (tradeDate.Year.ToString() == selectedYearString) ? tradeDate.Month : 1;
			List<string> items = new List<string>();
			for(int monthNumberOfYear = startMonthNumberOfYear; monthNumberOfYear <= 12; monthNumberOfYear++) {
				items.Add(monthNumberOfYear.ToString("00"));
			}
			SetItemList(items.ToArray());
		}

		public override void ValueChanged_OccuringInTheGui () {
			if(Value == null) return;
			__EQ_VO_ListedExpiryDateEntry_.SetExpiryDate();
		}

	}
}
