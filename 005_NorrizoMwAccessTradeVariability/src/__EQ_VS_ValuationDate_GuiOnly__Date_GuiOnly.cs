/*
 * Editor-side behaviour of the valuation date. Values load from the shared unadjusted date. Each
 * accepted GUI edit writes back there, reruns the load path and recomputes ExpectedN and
 * DealDescription. After each load, UpdateYearMonth checks whether the date is the listed expiry
 * for its month on the underlying exchange. If it is, the listed expiry year and month are filled
 * in; otherwise the listed-expiry entry is switched off.
 */
using System;
using System.Collections.Generic;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;
using System.Globalization;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_ValuationDate_GuiOnly__Date_GuiOnly : TypedPropertyInstance_Date
	{
		public __EQ_VS_ValuationDate_GuiOnly_ __EQ_VS_ValuationDate_GuiOnly_;
		/// <summary>
		/// Public flag. While it is true, ValueChanged_WhileLoadingFromXml does nothing, so whoever
		/// sets it can change the date without the load path running.
		/// </summary>
		public bool UpdatingFromListedExpiryDateSelector;
		
		/// <summary>
		/// Re-entry guard. It is cleared while the load path assigns ValueDate, so any nested call
		/// of the load path during that assignment returns at once.
		/// </summary>
		private bool preventDoubleProcessing_WhileLoadingFromXml = true;


		public __EQ_VS_ValuationDate_GuiOnly__Date_GuiOnly
		(
			__EQ_VS_ValuationDate_GuiOnly_ __eq_vs_valuationDate_guiOnly_
		)
		: base(__eq_vs_valuationDate_guiOnly_, __eq_vs_valuationDate_guiOnly_.TypedExtension.Date_GuiOnly)
		{
			__EQ_VS_ValuationDate_GuiOnly_ = __eq_vs_valuationDate_guiOnly_;
		}

		public override void Delete() 
		{
			base.Delete();
			
			__EQ_VS_ValuationDate_GuiOnly_ = null;
		}



		public override void ValueChanged_WhileLoadingFromXml()
		{	
			if ( ! preventDoubleProcessing_WhileLoadingFromXml ) 
				return;
			if ( UpdatingFromListedExpiryDateSelector ) return;

			preventDoubleProcessing_WhileLoadingFromXml = false;
			ValueDate = this.__EQ_VS_ValuationDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate;
			preventDoubleProcessing_WhileLoadingFromXml = true;

			// Runs only on the outer call, after the guard is back to true.
			UpdateYearMonth();
		}

		/// <summary>
		/// Returning true cancels the edit. Unlike the start date, a valuation date equal to the
		/// creation date is refused here. Null or empty text passes unchecked.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if ( newValue == null ) return false;
			string newValueString = newValue as string;
			if ( newValueString == "" ) return false;

			System.DateTime newValueAsDateTime = 
				System.DateTime.ParseExact(newValueString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				// "yyyy-MM-dd"	 LE YYYY-MM-DD correspond aÌ€ la norme internationale ISO 8601 	
			

			if ( newValueAsDateTime <= DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate )
			{
				System.Windows.Forms.MessageBox.Show
				(
					"The 'Valuation Date' must be strictly-superior to the 'Creation Date' of this Trade.\n" +
					"Your editing attempt will be consequently cancelled."
				);
				return true;
			}

			// Non jour ouvrÃ©?
			if ( newValueAsDateTime.DayOfWeek == System.DayOfWeek.Saturday || newValueAsDateTime.DayOfWeek == System.DayOfWeek.Sunday )
			{
				MessageBox.Show
				( 
					"The proposed 'Valuation Date' is week-end date.\n" +
					"Your editing attempt will be consequently cancelled."
				);
				return true; 
			}
			// Holiday?
			HolidayRow[] holidayRowList = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.GetHolidayRows();
			foreach ( HolidayRow holidayRow in holidayRowList )
			{
				if ( newValueString == holidayRow.Date )
				{
					MessageBox.Show
				    ( 
					    "The proposed 'Valuation Date' is an holiday date.\n" +
					    "Your editing attempt will be consequently cancelled."
				    );
				    return true;
				}
			}

			return false;
		}
		

		public override void ValueChanged_OccuringInTheGui()
		{
			this.__EQ_VS_ValuationDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate = this.ValueDate;
			
			// Rerunning the load path reads back the value just written and then refreshes the
			// listed expiry year and month.
			ValueChanged_WhileLoadingFromXml();
			
			__EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_.ExpectedN.Compute();
			__EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_.DealDescription.Compute();
		}
		
		public override void InitializeValueWhileLoading() 
		{
			ValueChanged_WhileLoadingFromXml();
		}

		
		/// <summary>
		/// When a listed-expiry entry exists, a null field value is copied into its year and month
		/// as null, an empty value as empty, and the method stops there.
		/// </summary>
		public void UpdateYearMonth()
		{
			__EQ_VS_ListedExpiryDateEntry_ listedExpiryDateEntry_ =
				this.__EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_._ListedExpiryDateEntry_;
			
			
			if ( listedExpiryDateEntry_ != null )
			{
				if ( Value == null )
				{
					listedExpiryDateEntry_.ExpiryYear.Value = null;
					listedExpiryDateEntry_.ExpiryMonth.Value = null;
					return;
				}

				if ( Value == "" )
				{
					listedExpiryDateEntry_.ExpiryYear.Value = "";
					listedExpiryDateEntry_.ExpiryMonth.Value = "";
					return;
				}
			}

			// Without an entry, a null or empty value falls through to this point, and with no
			// date there is nothing to compare.
			if ( ! ValueDate.HasValue ) return;

			ExchangeRow exchangeRow = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
			List<string> exchangeHolidayList = new List<string>();
			foreach ( HolidayRow item in exchangeRow.GetHolidayRows() ) { exchangeHolidayList.Add(item.Date); }
			int year = ValueDate.Value.Year;
			int month = ValueDate.Value.Month;
			string eligibleMonthCode;
			// The month code comes from the exchange row according to the underlying kind: the
			// index code when _IN_ is set, the share code when _SH_ is set. Any other case throws.
			if ( __EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_._IN_ != null )
				eligibleMonthCode = exchangeRow.IndexOptionExpiryDayInMonthCode;
			else if ( __EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_._SH_ != null )
				eligibleMonthCode = exchangeRow.ShareOptionExpiryDayInMonthCode; 
			else
				throw new Exception();
			string expiryHolidayDirection = exchangeRow.ExpiryDirectionIfHoliday;
			
			DateTime expiryDateTime = EquityListedDerivativeExpiryCalculator.Compute
			(
				year,
				month,
				eligibleMonthCode,
				exchangeHolidayList,
				expiryHolidayDirection
			);
			// Example: if the computed expiry for month 3 is exactly the chosen date, the entry
			// shows the year digits and "03", because ToString("00") pads one-digit months.
			if ( expiryDateTime == ValueDate.Value )
			{	
				// The next line re-reads the entry after this flag is set and expects it to exist
				// by then.
				if ( listedExpiryDateEntry_ == null )
					this.__EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_.HasListedExpiryDateEntry.ValueBoolean = true;
				
				listedExpiryDateEntry_ = this.__EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_._ListedExpiryDateEntry_;
				listedExpiryDateEntry_.ExpiryYear.Value = year.ToString();
				listedExpiryDateEntry_.ExpiryMonth.Value = month.ToString("00");
			}
			else
			{
				// Any date that is not the computed expiry turns the listed-expiry entry off.
				this.__EQ_VS_ValuationDate_GuiOnly_.__EQ_VS_.HasListedExpiryDateEntry.ValueBoolean = false;
			}
		}
	}
}
