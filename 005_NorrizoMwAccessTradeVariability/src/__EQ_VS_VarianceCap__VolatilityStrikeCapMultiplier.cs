/*
 * Per-trade multiplier for the volatility strike cap. It defaults to 2.5 and refuses edits that
 * are missing, empty, not numeric or not above zero. It recomputes the deal description after each
 * GUI change.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCap__VolatilityStrikeCapMultiplier : TypedPropertyInstance_Decimal
	{
		public __EQ_VS_VarianceCap_ __EQ_VS_VarianceCap_;

		public __EQ_VS_VarianceCap__VolatilityStrikeCapMultiplier
		(
			__EQ_VS_VarianceCap_ __eq_vs_varianceCap_
		)
		: base(__eq_vs_varianceCap_, __eq_vs_varianceCap_.TypedExtension.VolatilityStrikeCapMultiplier)
		{ 
			__EQ_VS_VarianceCap_ = __eq_vs_varianceCap_;
		}

		public override void Delete() 
		{
			__EQ_VS_VarianceCap_ = null;

			base.Delete();
		}


		public override void InitializeValue()
		{ 
			ValueDecimal = 2.5M;
		}

		/// <summary>
		/// Returning true cancels the edit with a message. Unlike the date fields, null and empty
		/// values are refused here rather than passed through.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if ( newValue == null ) 
			{
				MessageBox.Show
				(
					"The 'Volatility Strike Cap Multiplier' can not be undefined.",
					"Input error",
					MessageBoxButtons.OK
				);
				return true;
			}
			string newValueString = newValue as string;
			if ( newValueString == "" )
			{
				MessageBox.Show
				(
					"The 'Volatility Strike Cap Multiplier' can not be empty.",
					"Input error",
					MessageBoxButtons.OK
				);
				return true;
			}

			// decimal.TryParse uses the current culture and rejects text that is not a number.
			decimal multiplier;
			if ( !decimal.TryParse(newValueString, out multiplier) )
			{
				MessageBox.Show
				(
					"The 'Volatility Strike Cap Multiplier' must be a number.",
					"Input error",
					MessageBoxButtons.OK
				);
				return true;
			}

			// Zero and negative values are refused, so 0 or -1 is cancelled, while 0.5 or the
			// default 2.5 is accepted.
			if ( multiplier <= 0.000000000000M ) 
			{
				MessageBox.Show
				(
					"The 'Volatility Strike Cap Multiplier' must be strictly positive.",
					"Input error",
					MessageBoxButtons.OK
				);
				return true;
			}

			// Only a strictly positive number reaches this point.
			return false;
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_VS_VarianceCap_.__EQ_VS_.DealDescription.Compute();
		}
	}
}
