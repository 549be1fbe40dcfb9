using System;
using System.Globalization;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The option-level view of the percent input of a share option (hedge level) or of an index
	/// option (implied level): the strike and the price per option are entered as percentages of
	/// this reference level.
	/// </summary>
	public class __EQ_OP_EquityOptionPercentInput_ : IDisposable
	{
		public __EQ_OP_SH_EquityOptionPercentInput_ __EQ_OP_SH_EquityOptionPercentInput_;
		public __EQ_OP_IN_EquityOptionPercentInput_ __EQ_OP_IN_EquityOptionPercentInput_;

		public __EQ_OP_EquityOptionPercentInput_(__EQ_OP_SH_EquityOptionPercentInput_ __eq_op_sh_equityOptionPercentInput_)
		{
			this.__EQ_OP_SH_EquityOptionPercentInput_ = __eq_op_sh_equityOptionPercentInput_;
		}

		public __EQ_OP_EquityOptionPercentInput_(__EQ_OP_IN_EquityOptionPercentInput_ __eq_op_in_equityOptionPercentInput_)
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = __eq_op_in_equityOptionPercentInput_;
		}

		public TypedPropertyInstance_Decimal HedgeLevel
		{
			get { return __EQ_OP_SH_EquityOptionPercentInput_ != null ? (TypedPropertyInstance_Decimal)__EQ_OP_SH_EquityOptionPercentInput_.HedgeLevel : __EQ_OP_IN_EquityOptionPercentInput_.HedgeLevel; }
		}

		public TypedPropertyInstance_Decimal StrikePercentage
		{
			get { return __EQ_OP_SH_EquityOptionPercentInput_ != null ? (TypedPropertyInstance_Decimal)__EQ_OP_SH_EquityOptionPercentInput_.StrikePercentage : __EQ_OP_IN_EquityOptionPercentInput_.StrikePercentage; }
		}

		public TypedPropertyInstance_Decimal PricePerOptionPercentage
		{
			get { return __EQ_OP_SH_EquityOptionPercentInput_ != null ? (TypedPropertyInstance_Decimal)__EQ_OP_SH_EquityOptionPercentInput_.PricePerOptionPercentage : __EQ_OP_IN_EquityOptionPercentInput_.PricePerOptionPercentage; }
		}

		/// <summary>
		/// The level the percentages refer to: the hedge level of a share, the implied level
		/// (hedge level plus basis) of an index.
		/// </summary>
		public decimal? ReferenceLevel
		{
			get
			{
				if (__EQ_OP_SH_EquityOptionPercentInput_ != null)
				{
					return __EQ_OP_SH_EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
				}
				return __EQ_OP_IN_EquityOptionPercentInput_.ImpliedLevel.ValueDecimal;
			}
		}

		public void Dispose()
		{
			__EQ_OP_SH_EquityOptionPercentInput_ = null;
			__EQ_OP_IN_EquityOptionPercentInput_ = null;
		}
	}

	/// <summary>
	/// Keeps an absolute value (strike, price per option) and its percentage of the reference
	/// level in step. The isMyProcessing flag of the caller stops the two directions from
	/// calling each other back.
	/// </summary>
	public static class __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel
	{
		private const int Decimals = 6;

		/// <summary>value = percentage x reference level / 100.</summary>
		public static decimal? ComputeNotPercentage(decimal? percentage, decimal? referenceLevel)
		{
			if (percentage == null || referenceLevel == null)
			{
				return null;
			}
			return Math.Round(percentage.Value * referenceLevel.Value / 100m, Decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>percentage = value / reference level x 100; none without a non-zero level.</summary>
		public static decimal? ComputePercentage(decimal? notPercentage, decimal? referenceLevel)
		{
			if (notPercentage == null || referenceLevel == null || referenceLevel.Value == 0m)
			{
				return null;
			}
			return Math.Round(notPercentage.Value / referenceLevel.Value * 100m, Decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>The user entered the percentage: the absolute value follows.</summary>
		public static void Compute__NotPercentFromPercent(__EQ_OP_EquityOptionPercentInput_ equityOptionPercentInput, decimal? percentage, TypedPropertyInstance_Decimal notPercentageProperty, string currency, ref bool isMyProcessing)
		{
			if (isMyProcessing || equityOptionPercentInput == null)
			{
				return;
			}
			isMyProcessing = true;
			try
			{
				notPercentageProperty.ValueDecimal = ComputeNotPercentage(percentage, equityOptionPercentInput.ReferenceLevel);
			}
			finally
			{
				isMyProcessing = false;
			}
		}

		/// <summary>The absolute value changed: its percentage follows.</summary>
		public static void Compute__PercentageFromNotPercentage(__EQ_OP_EquityOptionPercentInput_ equityOptionPercentInput, decimal? notPercentage, string currency, TypedPropertyInstance_Decimal percentageProperty, ref bool isMyProcessing)
		{
			if (isMyProcessing || equityOptionPercentInput == null)
			{
				return;
			}
			isMyProcessing = true;
			try
			{
				percentageProperty.ValueDecimal = ComputePercentage(notPercentage, equityOptionPercentInput.ReferenceLevel);
			}
			finally
			{
				isMyProcessing = false;
			}
		}

		/// <summary>
		/// The reference level changed. An OTC value keeps its percentage and gets a new price;
		/// an exchange-traded ("XCH") value that is not treated as OTC keeps its price and gets a
		/// new percentage. With clearWhenUndefined, a missing side empties the other one.
		/// </summary>
		public static void ComputePriceOrPricePercentage(TypedPropertyInstance_Decimal percentageProperty, TypedPropertyInstance_Decimal priceProperty, string otc_or_XCH, bool isOTC, bool clearWhenUndefined)
		{
			__EQ_OP_ __eq_op_ = percentageProperty.DocumentTypeInstance.__._EQ_._OP_;
			decimal? referenceLevel = __eq_op_._EquityOptionPercentInput_ == null ? null : __eq_op_._EquityOptionPercentInput_.ReferenceLevel;
			bool isThePriceKept = otc_or_XCH == "XCH" && !isOTC;
			if (isThePriceKept)
			{
				decimal? percentage = ComputePercentage(priceProperty.ValueDecimal, referenceLevel);
				if (percentage != null || clearWhenUndefined)
				{
					percentageProperty.ValueDecimal = percentage;
				}
			}
			else
			{
				decimal? price = ComputeNotPercentage(percentageProperty.ValueDecimal, referenceLevel);
				if (price != null || clearWhenUndefined)
				{
					priceProperty.ValueDecimal = price;
				}
			}
		}
	}

	/// <summary>
	/// Percentages are entered in percent in the form and stored as fractions in the XML:
	/// 12.5 in the form is 0.125 in the XML.
	/// </summary>
	public static class PercentagePropertyAdapting
	{
		public static void ProcessGuiValue(TypedPropertyInstance_WithValue typedPropertyInstance, ref string valueReadFromTheGUI)
		{
			if (string.IsNullOrEmpty(valueReadFromTheGUI))
			{
				return;
			}
			decimal percent = decimal.Parse(valueReadFromTheGUI, NumberStyles.Number, CultureInfo.InvariantCulture);
			valueReadFromTheGUI = (percent / 100m).ToString("0.##########", CultureInfo.InvariantCulture);
		}

		public static void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			if (string.IsNullOrEmpty(valueReadFromTheXML))
			{
				return;
			}
			decimal fraction = decimal.Parse(valueReadFromTheXML, NumberStyles.Number, CultureInfo.InvariantCulture);
			valueReadFromTheXML = (fraction * 100m).ToString("0.##########", CultureInfo.InvariantCulture);
		}
	}
}
