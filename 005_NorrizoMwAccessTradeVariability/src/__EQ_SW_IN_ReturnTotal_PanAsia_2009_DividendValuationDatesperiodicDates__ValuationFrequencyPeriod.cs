/*
 * Typed string property for the period letter of the dividend valuation frequency, bound to the
 * periodic-dates extension's ...calculationPeriodFrequency_period rule-set property. It has no
 * event handlers of its own. The ValuationFrequency item list writes "D", "W" or "M" through the
 * parent's ValuationFrequencyPeriod member on a GUI change and reads it back while loading. Delete
 * drops the back-reference to the owning instance before the base cleanup.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyPeriod : TypedPropertyInstance_String
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequencyPeriod(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.valuationPriceFinal_valuationRules_dividendValuationDates_periodicDates_calculationPeriodFrequency_period)
		{
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ = thisTypedExtension;
		}

		public override void Delete()
		{
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ = null;
			base.Delete();
		}
		#endregion Constructors.

		//============================================================
		#region Typed Property Events.
		//============================================================


		#endregion Typed Property Events.

	}
}
