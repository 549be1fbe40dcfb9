/*
 * Year selector of the listed-expiry entry. It offers years from the trade date's year onward, and
 * whenever its value changes it rebuilds the month list, because the months offered depend on the
 * year.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_ListedExpiryDateEntry__ExpiryYear : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

		public __EQ_VO_ListedExpiryDateEntry_ __EQ_VO_ListedExpiryDateEntry_;

		public __EQ_VO_ListedExpiryDateEntry__ExpiryYear (__EQ_VO_ListedExpiryDateEntry_ __EQ_VO_listedExpiryDateEntry_) : base (__EQ_VO_listedExpiryDateEntry_, __EQ_VO_listedExpiryDateEntry_.TypedExtension.ExpiryYear) {
			__EQ_VO_ListedExpiryDateEntry_ = __EQ_VO_listedExpiryDateEntry_;
		}

		public override void Delete () {
			__EQ_VO_ListedExpiryDateEntry_ = null;
			base.Delete();
		}

		public override void InitializeItemList () {
			DateTime tradeDate = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate.Value;
			int currentYear = tradeDate.Year;
			List<string> items = new List<string>();
			// Fifty consecutive years: for trade year 2030 the items run from 2030 through 2079.
			for(int yearIncrement = 0; yearIncrement < 50; yearIncrement++) {
				int year = currentYear + yearIncrement;
				items.Add(year.ToString());
			}
			SetItemList(items.ToArray());
		}

		public override void ValueChanged_WhileLoadingFromXml () {
			__EQ_VO_ListedExpiryDateEntry_.ExpiryMonth.InitializeItemList();
		}

		/// <summary>
		/// The month list is rebuilt even when the year is cleared, which empties it, but the
		/// expiry date is recomputed only when a year is set.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui () {
			ValueChanged_WhileLoadingFromXml();
			if(Value == null) return;
			__EQ_VO_ListedExpiryDateEntry_.SetExpiryDate();
		}

	}
}
