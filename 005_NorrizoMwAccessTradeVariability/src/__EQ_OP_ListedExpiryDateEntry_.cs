/*
 * Lets a user choose a listed option's expiry as a year and a month from item lists, then turns
 * that pair into a concrete expiry date. The year list runs forward from the trade date, and
 * choosing a year rebuilds the month list. A GUI change to either value calls SetExpiryDate, which
 * reads the exchange rules and holidays of the underlying and writes the computed date into the
 * exercise type's expiry date property. The extension registers itself on its parent and owns both
 * properties until Delete unlinks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_ListedExpiryDateEntry_ : TypedExtensionInstance
	{
		public __EQ_OP_ __EQ_OP_;
		public __EQ_OP_ListedExpiryDateEntry TypedExtension;
		public __EQ_OP_ListedExpiryDateEntry__ExpiryYear ExpiryYear;
		public __EQ_OP_ListedExpiryDateEntry__ExpiryMonth ExpiryMonth;

		/// <summary>
		/// TypedExtension must be assigned before the two properties are built, because their
		/// constructors read TypedExtension.ExpiryYear and TypedExtension.ExpiryMonth.
		/// </summary>
		public __EQ_OP_ListedExpiryDateEntry_(__EQ_OP_ __eq_op)
			: base(__eq_op, __eq_op.RuleSet.__EQ_OP_ListedExpiryDateEntry)
		{
			__EQ_OP_ = __eq_op;
			__EQ_OP_._ListedExpiryDateEntry_ = this;
			TypedExtension = RuleSet.__EQ_OP_ListedExpiryDateEntry;
			ExpiryYear = new __EQ_OP_ListedExpiryDateEntry__ExpiryYear(this);
			ExpiryMonth = new __EQ_OP_ListedExpiryDateEntry__ExpiryMonth(this);
		}

		/// <summary>
		/// Child properties are deleted first, then the parent's back-reference is cleared, and the
		/// base runs last.
		/// </summary>
		public override void Delete()
		{
			ExpiryYear.Delete();
			ExpiryYear = null;
			ExpiryMonth.Delete();
			ExpiryMonth = null;
			TypedExtension = null;
			__EQ_OP_._ListedExpiryDateEntry_ = null;
			__EQ_OP_ = null;
			base.Delete();
		}

		public void SetExpiryDate()
		{
			// Nothing is computed until both a year and a month are chosen.
			if (ExpiryYear.Value == null || ExpiryMonth.Value == null)
			{
				return;
			}

			int year = int.Parse(ExpiryYear.Value);
			int month = int.Parse(ExpiryMonth.Value);
			ExchangeRow exchangeRow = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
			string expiryDayInMonthCode;
			// A share option (_SH_) is checked before an index option (_IN_); if neither is
			// present, no date is written.
			if (__EQ_OP_._SH_ != null)
			{
				expiryDayInMonthCode = exchangeRow.ShareOptionExpiryDayInMonthCode;
			}
			else if (__EQ_OP_._IN_ != null)
			{
				expiryDayInMonthCode = exchangeRow.IndexOptionExpiryDayInMonthCode;
			}
			else
			{
				return;
			}

			string expiryDirectionIfHoliday = exchangeRow.ExpiryDirectionIfHoliday;
			List<string> holidays = new List<string>();
			foreach (HolidayRow holiday in exchangeRow.GetHolidayRows())
			{
				holidays.Add(holiday.Date);
			}

			DateTime expiryDate = EquityListedDerivativeExpiryCalculator.Compute(
				year,
				month,
				expiryDayInMonthCode,
				holidays,
				expiryDirectionIfHoliday);

			__EQ_OP_ExerciceType__ExpiryDate_GuiOnly updateProperty = __EQ_OP_._ExerciceType_.ExpiryDate_GuiOnly;
			// The flag is true only while ValueDate is assigned, so whatever the assignment
			// triggers can see that this selector made the change.
			updateProperty.UpdatingFromListedExpiryDateSelector = true;
			updateProperty.ValueDate = expiryDate;
			updateProperty.UpdatingFromListedExpiryDateSelector = false;
		}
	}

	#region Properties

	public class __EQ_OP_ListedExpiryDateEntry__ExpiryYear : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
	{
		public __EQ_OP_ListedExpiryDateEntry_ __EQ_OP_ListedExpiryDateEntry_;

		public __EQ_OP_ListedExpiryDateEntry__ExpiryYear(__EQ_OP_ListedExpiryDateEntry_ __eq_op_listedExpiryDateEntry_)
			: base(__eq_op_listedExpiryDateEntry_, __eq_op_listedExpiryDateEntry_.TypedExtension.ExpiryYear)
		{
			__EQ_OP_ListedExpiryDateEntry_ = __eq_op_listedExpiryDateEntry_;
		}

		public override void Delete()
		{
			__EQ_OP_ListedExpiryDateEntry_ = null;
			base.Delete();
		}

		/// <summary>
		/// Offers 50 consecutive years starting at the trade date's year: for trade year Y, the
		/// items are "Y" through "Y+49".
		/// </summary>
		public override void InitializeItemList()
		{
			DateTime currentDate = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate.Value;
			int currentYear = currentDate.Year;
			List<string> years = new List<string>();
			for (int i = 0; i < 50; i++)
			{
				int year = currentYear + i;
				years.Add(year.ToString());
			}

			SetItemList(years.ToArray());
		}

		/// <summary>
		/// Loading from XML only rebuilds the month list and does not recompute the date.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			__EQ_OP_ListedExpiryDateEntry_.ExpiryMonth.InitializeItemList();
		}

		/// <summary>
		/// A GUI change rebuilds the months first, then recomputes the date unless the year was
		/// cleared.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			ValueChanged_WhileLoadingFromXml();
			if (Value == null)
			{
				return;
			}

			__EQ_OP_ListedExpiryDateEntry_.SetExpiryDate();
		}
	}

	public class __EQ_OP_ListedExpiryDateEntry__ExpiryMonth : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
	{
		public __EQ_OP_ListedExpiryDateEntry_ __EQ_OP_ListedExpiryDateEntry_;

		public __EQ_OP_ListedExpiryDateEntry__ExpiryMonth(__EQ_OP_ListedExpiryDateEntry_ __eq_op_listedExpiryDateEntry_)
			: base(__eq_op_listedExpiryDateEntry_, __eq_op_listedExpiryDateEntry_.TypedExtension.ExpiryMonth)
		{
			__EQ_OP_ListedExpiryDateEntry_ = __eq_op_listedExpiryDateEntry_;
		}

		public override void Delete()
		{
			__EQ_OP_ListedExpiryDateEntry_ = null;
			base.Delete();
		}

		public override void InitializeItemList()
		{
			string selectedYear = __EQ_OP_ListedExpiryDateEntry_.ExpiryYear.Value;
			if (selectedYear == null)
			{
				SetItemList(new string[0]);
				return;
			}

			DateTime currentDate = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate.Value;
			// In the trade date's own year, months start at the trade month (trade month 9 gives
			// "09", "10", "11", "12"); any other year gives "01" through "12".
			int startMonth = currentDate.Year.ToString() == selectedYear ? currentDate.Month : 1;
			List<string> months = new List<string>();
			for (int month = startMonth; month <= 12; month++)
			{
				months.Add(month.ToString("00"));
			}

			SetItemList(months.ToArray());
		}

		/// <summary>
		/// The month list is left as it is; only the date is recomputed, and only when a month is
		/// selected.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			if (Value == null)
			{
				return;
			}

			__EQ_OP_ListedExpiryDateEntry_.SetExpiryDate();
		}
	}

	#endregion
}
