/*
 * Keeps a constant item-list property for the dividend valuation frequency in step with two
 * sibling properties, a period multiplier and a period letter. A GUI selection such as "2w" is
 * split into multiplier 2 and period "W". While loading, the stored pair is joined back into a
 * display string. Both directions throw for values outside the handled set, and both handlers
 * reach the siblings through the owning periodic-dates instance stored in the constructor.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequency : TypedPropertyInstance_ItemList_Constant
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates__ValuationFrequency(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.ValuationFrequency)
		{
			// Both handlers read the sibling properties through this reference, and Delete sets it
			// to null, so neither handler can run after Delete without throwing.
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

		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ TheValuationFrequency = __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_;
			// Trim lets padded texts such as "   5d", written by InitializeValueWhileLoading,
			// match the unpadded case labels below.
			string valueForFleeting = this.Value.Trim();
			switch (valueForFleeting)
			{

				// Each case sets the multiplier before the period, and uses only the letters "D",
				// "W" and "M", the same three that InitializeValueWhileLoading accepts.
				case "1d":
					TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 1;
					TheValuationFrequency.ValuationFrequencyPeriod.Value = "D";
					break;

				case "2d":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 2;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "D";
                    break;

				case "5d":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 5;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "D";
                    break;

				case "1w":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 1;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "W";
                    break;

				case "2w":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 2;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "W";
                    break;

				case "3w":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 3;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "W";
                    break;

				case "4w":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 4;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "W";
                    break;

				case "1m":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 1;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "M";
                    break;

				case "2m":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 2;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "M";
                    break;

				case "3m":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 3;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "M";
                    break;

				case "6m":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 6;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "M";
                    break;

				case "9m":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 9;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "M";
                    break;

				case "12m":
                    TheValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger = 12;
                    TheValuationFrequency.ValuationFrequencyPeriod.Value = "M";
                    break;

				// The message quotes the untrimmed Value, so any leading spaces show up inside the
				// quotes.
				default:
					throw new Exception("Unexpected value for EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates.ValuationFrequency : '" + this.Value + "'.");
			}
		}

		public override void InitializeValueWhileLoading()
		{
			__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_ ValuationFrequency = __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates_;
			string valuationFrequencyPeriod = ValuationFrequency.ValuationFrequencyPeriod.Value;
			long? frequencyMultiplier = ValuationFrequency.ValuationFrequencyPeriodMultiplier.ValueInteger;

			// If either the period or the multiplier is missing, the item-list value is left
			// unchanged rather than being built from partial data.
			if (string.IsNullOrEmpty(valuationFrequencyPeriod) || !frequencyMultiplier.HasValue) return;

			// Example: multiplier 5 with "D" gives "   5d", 2 with "W" gives "  2w", and 3 with
			// "M" gives " 3m". The leading spaces differ by unit and are removed again by the Trim
			// in the GUI handler.
			switch (valuationFrequencyPeriod)
			{

				case "D":
					this.Value = "   " + frequencyMultiplier.ToString() + "d";
					break;

				case "W":
					this.Value = "  " + frequencyMultiplier.ToString() + "w";
					break;

				case "M":
					// Twelve months gets no leading space, so it yields "12m" rather than " 12m".
					if (frequencyMultiplier == 12)
						this.Value = "12m";
					else
						this.Value = " " + frequencyMultiplier.ToString() + "m";
					break;

				default:
					// Any stored period letter other than "D", "W" or "M" stops loading with this
					// exception.
					throw new Exception("Unexpected value for EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates.ValuationFrequencyPeriod : '" + valuationFrequencyPeriod + "'.");
			}
		}

		#endregion Typed Property Events.

	}
}
