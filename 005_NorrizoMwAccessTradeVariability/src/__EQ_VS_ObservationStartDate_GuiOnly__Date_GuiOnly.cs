/*
 * Editor-side behaviour of the observation start date. The date defaults to the trade's creation
 * date and loads from the shared unadjusted date. Each accepted GUI edit is copied back into that
 * shared date, and ExpectedN is then recomputed. BeforeChanging screens each proposed value
 * against the creation date, the valuation date, weekends and the underlying exchange's holidays.
 */
using System;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;
using System.Globalization;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_ObservationStartDate_GuiOnly__Date_GuiOnly : TypedPropertyInstance_Date
	{
		public __EQ_VS_ObservationStartDate_GuiOnly_ __EQ_VS_ObservationStartDate_GuiOnly_;
		

		public __EQ_VS_ObservationStartDate_GuiOnly__Date_GuiOnly
		(
			__EQ_VS_ObservationStartDate_GuiOnly_ __eq_vs_valuationDate_guiOnly_
		)
		: base(__eq_vs_valuationDate_guiOnly_, __eq_vs_valuationDate_guiOnly_.TypedExtension.Date_GuiOnly)
		{
			__EQ_VS_ObservationStartDate_GuiOnly_ = __eq_vs_valuationDate_guiOnly_;
		}

		public override void Delete() 
		{
			base.Delete();
			
			__EQ_VS_ObservationStartDate_GuiOnly_ = null;
		}



		public override void InitializeValue()
		{
			// The default equals the creation date, which the start-date rule below accepts,
			// because only strictly earlier dates are refused.
			ValueDate = this.DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate;
		}

		public override void ValueChanged_WhileLoadingFromXml()
		{
			ValueDate = this.__EQ_VS_ObservationStartDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate;	
		}

		/// <summary>
		/// Returning true cancels the edit. Null or empty text returns false and so passes without
		/// any check.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if ( newValue == null ) return false;
			string newValueString = newValue as string;
			if ( newValueString == "" ) return false;


			// ParseExact throws a FormatException for text that is not in exactly this form, so no
			// later check sees such text.
			System.DateTime newValueAsDateTime = 
				System.DateTime.ParseExact(newValueString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				// "yyyy-MM-dd"	 LE YYYY-MM-DD correspond aÌ€ la norme internationale ISO 8601 	

			if ( newValueAsDateTime < DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate )
			{
				System.Windows.Forms.MessageBox.Show
				(
					"The 'Start Date' must be superior or equal to the 'Creation Date' of this Trade.\n" +
					"Your editing attempt will be consequently cancelled."
				);
				return true;
			}

			// The upper bound is strict: a start equal to the valuation date is refused, so the
			// two dates can never coincide.
			if ( newValueAsDateTime >= __EQ_VS_ObservationStartDate_GuiOnly_.__EQ_VS_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate )
			{
				System.Windows.Forms.MessageBox.Show
				(
					"The 'Start Date' must be strictly-inferior to the 'Valuation Date' of this Trade.\n" +
					"Your editing attempt will be consequently cancelled."
				);
				return true;
			}

			// Non jour ouvrÃ©?
			if ( newValueAsDateTime.DayOfWeek == System.DayOfWeek.Saturday || newValueAsDateTime.DayOfWeek == System.DayOfWeek.Sunday )
			{
				MessageBox.Show
				( 
					"The proposed 'Start Date' is week-end date.\n" +
					"Your editing attempt will be consequently cancelled."
				);
				return true; 
			}
			// Holiday?
			HolidayRow[] holidayRowList = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.GetHolidayRows();
			foreach ( HolidayRow holidayRow in holidayRowList )
			{
				// Holidays are matched on the raw text, so a row counts only if its Date string
				// has the same yyyy-MM-dd form as the input.
				if ( newValueString == holidayRow.Date )
				{
					MessageBox.Show
				    ( 
					    "The proposed 'Start Date' is an holiday date.\n" +
					    "Your editing attempt will be consequently cancelled."
				    );
				    return true;
				}
			}

			return false;
		}
		

		public override void ValueChanged_OccuringInTheGui()
		{
			// This writes to the shared unadjusted date, which is the value
			// ValueChanged_WhileLoadingFromXml reads back, so the two stay equal. ExpectedN is
			// recomputed afterwards.
			this.__EQ_VS_ObservationStartDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate = this.ValueDate;
			
			__EQ_VS_ObservationStartDate_GuiOnly_.__EQ_VS_.ExpectedN.Compute();
		}
		
		public override void InitializeValueWhileLoading() 
		{
			ValueChanged_WhileLoadingFromXml();
		}

	}
}
