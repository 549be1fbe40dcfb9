using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	/// <summary>
	/// The option legs a value of the Options tab (XML/EQ/Trades_Option) applies to: the legs
	/// of the strategy that can still be edited. Writing a column runs the legs' own adapting
	/// (the trades' documents follow) but not their business logic back into the set.
	/// </summary>
	internal static class EQ_TradeOptionLegs
	{
		public static IEnumerable<TradeSet_EQ_DataSet.TradeOptionRow> Editable(TradeSetManager tradeSetManager, bool deltaCrossSyntheticLegs = false)
		{
			return tradeSetManager.EQ_Trades_DataSet.TradeOption
				.Where(r => r.RowState != DataRowState.Deleted && r.BelongsToDeltaCrossSynthetic == deltaCrossSyntheticLegs
					&& !TradeStates.ComputeIsReadOnlyFromTradeState(TradeStates.ConvertStringToTradeState_Displayed(r.TradeState)))
				.ToList();
		}

		public static void SetColumn(TradeSetManager tradeSetManager, string columnName, object value, bool deltaCrossSyntheticLegs = false, TradeSet_EQ_DataSet.TradeOptionRow exceptedRow = null)
		{
			if (tradeSetManager.Initializing || tradeSetManager.EQ_Trades_DataSet == null)
				return;
			bool performingBusinessLogic = tradeSetManager.EQ_TradeOption__PerformingBusinessLogic;
			tradeSetManager.EQ_TradeOption__PerformingBusinessLogic = true;
			try
			{
				foreach (TradeSet_EQ_DataSet.TradeOptionRow row in Editable(tradeSetManager, deltaCrossSyntheticLegs))
				{
					if (row == exceptedRow)
						continue;
					object newValue = value ?? DBNull.Value;
					if (!Equals(row[columnName], newValue))
						row[columnName] = newValue;
				}
			}
			finally
			{
				tradeSetManager.EQ_TradeOption__PerformingBusinessLogic = performingBusinessLogic;
			}
		}

		/// <summary>
		/// The sum of multiplier × column over the strategy legs, null while one is empty.
		/// </summary>
		public static decimal? SumOfMultiplierTimes(TradeSetManager tradeSetManager, string columnName)
		{
			List<TradeSet_EQ_DataSet.TradeOptionRow> legs = tradeSetManager.EQ_Trades_DataSet.TradeOption
				.Where(r => r.RowState != DataRowState.Deleted && !r.BelongsToDeltaCrossSynthetic).ToList();
			if (legs.Count == 0 || legs.Any(r => r.IsNull(columnName) || r.IsNull("Multiplier")))
				return null;
			return legs.Sum(r => r.Multiplier * (decimal)r[columnName]);
		}

		public static TradeSet_EQ_DataSet.TradeOptionRow LastLeg(TradeSetManager tradeSetManager)
		{
			return tradeSetManager.EQ_Trades_DataSet.TradeOption
				.Where(r => r.RowState != DataRowState.Deleted && !r.BelongsToDeltaCrossSynthetic)
				.OrderBy(r => r.Id).LastOrDefault();
		}

		/// <summary>
		/// Sets the last leg's column so that the strategy's total is reached: (total - the other
		/// legs) / the last leg's multiplier. False when that multiplier is 0 or a value is missing.
		/// </summary>
		public static bool SetLastLegFromTotal(TradeSetManager tradeSetManager, string columnName, decimal total)
		{
			TradeSet_EQ_DataSet.TradeOptionRow lastLeg = LastLeg(tradeSetManager);
			if (lastLeg == null || lastLeg.IsNull("Multiplier") || lastLeg.Multiplier == 0m)
				return false;
			List<TradeSet_EQ_DataSet.TradeOptionRow> others = tradeSetManager.EQ_Trades_DataSet.TradeOption
				.Where(r => r.RowState != DataRowState.Deleted && !r.BelongsToDeltaCrossSynthetic && r != lastLeg).ToList();
			if (others.Any(r => r.IsNull(columnName) || r.IsNull("Multiplier")))
				return false;
			decimal value = (total - others.Sum(r => r.Multiplier * (decimal)r[columnName])) / lastLeg.Multiplier;
			bool performingBusinessLogic = tradeSetManager.EQ_TradeOption__PerformingBusinessLogic;
			tradeSetManager.EQ_TradeOption__PerformingBusinessLogic = true;
			try
			{
				lastLeg[columnName] = value;
			}
			finally
			{
				tradeSetManager.EQ_TradeOption__PerformingBusinessLogic = performingBusinessLogic;
			}
			return true;
		}

		/// <summary>
		/// A value computed from the legs is shown without running the manager's own logic.
		/// </summary>
		public static void SetComputed(ControlManager controlManager, object value)
		{
			bool performsBusinessLogic = controlManager.PerformsBusinessLogic;
			controlManager.PerformsBusinessLogic = false;
			try
			{
				controlManager.Set_Xml_Propagate_BusinessLogic_Gui(value);
			}
			finally
			{
				controlManager.PerformsBusinessLogic = performsBusinessLogic;
			}
		}
	}

	/// <summary>
	/// The number of options of the strategy: each leg gets it times its multiplier.
	/// OptionEntitlement (shares per option) goes to the legs of Canadian share options.
	/// </summary>
	public class EQ_TradeOption_Quantity : ControlManagerLong
	{
		public long? OptionEntitlement;

		public EQ_TradeOption_Quantity(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing)
				return;
			long? quantity = ValueLong;
			bool performingBusinessLogic = TradeSetManager.EQ_TradeOption__PerformingBusinessLogic;
			TradeSetManager.EQ_TradeOption__PerformingBusinessLogic = true;
			try
			{
				foreach (TradeSet_EQ_DataSet.TradeOptionRow row in EQ_TradeOptionLegs.Editable(TradeSetManager))
				{
					object numberOfOptions = quantity.HasValue && !row.IsNull("Multiplier")
						? (object)(long)Math.Round(quantity.Value * Math.Abs(row.Multiplier))
						: DBNull.Value;
					if (!Equals(row["NumberOfOptions"], numberOfOptions))
						row["NumberOfOptions"] = numberOfOptions;
				}
			}
			finally
			{
				TradeSetManager.EQ_TradeOption__PerformingBusinessLogic = performingBusinessLogic;
			}
			TradeSetManager.EQ_TradeOption_PaymentAmount.Compute();
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// The price of the strategy in percent of the underlying: the sum of multiplier × leg price
	/// (%). Typed here, it sets the last leg's price (%) so that the sum matches.
	/// </summary>
	public class EQ_TradeOption_PricePercentage : ControlManagerDecimal
	{
		public EQ_TradeOption_PricePercentage(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		/// <summary>
		/// Recomputes the total after the price (%) of the leg legId changed.
		/// </summary>
		public void Compute(int legId)
		{
			EQ_TradeOptionLegs.SetComputed(this, EQ_TradeOptionLegs.SumOfMultiplierTimes(TradeSetManager, "PricePerOptionPercentage"));
		}

		/// <summary>
		/// The percentage of the strategy's price for a hedge level (null without one).
		/// </summary>
		public void ComputeFromPrice(decimal? hedgeLevel)
		{
			decimal? price = TradeSetManager.EQ_TradeOption_Price.ValueDecimal;
			EQ_TradeOptionLegs.SetComputed(this, price.HasValue && hedgeLevel.HasValue && hedgeLevel.Value != 0m ? (object)(price.Value / hedgeLevel.Value * 100m) : null);
		}

		/// <summary>
		/// False when a leg's new price (%) cannot be accepted because the total is set and the
		/// last leg, which would take the difference, has a multiplier of 0.
		/// </summary>
		public bool CheckConsequenceOnTheLastLeg(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			TradeSet_EQ_DataSet.TradeOptionRow lastLeg = EQ_TradeOptionLegs.LastLeg(TradeSetManager);
			return ValueDecimal == null || lastLeg == null || lastLeg == tradeOption || (!lastLeg.IsNull("Multiplier") && lastLeg.Multiplier != 0m);
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing || !ValueDecimal.HasValue)
				return;
			EQ_TradeOptionLegs.SetLastLegFromTotal(TradeSetManager, "PricePerOptionPercentage", ValueDecimal.Value);
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// The price of the strategy: the sum of multiplier × leg price. Typed here, it sets the last
	/// leg's price so that the sum matches.
	/// </summary>
	public class EQ_TradeOption_Price : ControlManagerDecimal
	{
		public EQ_TradeOption_Price(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		public void Compute(int legId)
		{
			EQ_TradeOptionLegs.SetComputed(this, EQ_TradeOptionLegs.SumOfMultiplierTimes(TradeSetManager, "PricePerOption"));
			TradeSetManager.EQ_TradeOption_PaymentAmount.Compute();
		}

		/// <summary>
		/// The price from the strategy's percentage and a hedge level (null without one).
		/// </summary>
		public void ComputeFromPricePercentage(decimal? hedgeLevel)
		{
			decimal? pricePercentage = TradeSetManager.EQ_TradeOption_PricePercentage.ValueDecimal;
			EQ_TradeOptionLegs.SetComputed(this, pricePercentage.HasValue && hedgeLevel.HasValue ? (object)(pricePercentage.Value * hedgeLevel.Value / 100m) : null);
			TradeSetManager.EQ_TradeOption_PaymentAmount.Compute();
		}

		public bool CheckConsequenceOnTheLastLeg(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			TradeSet_EQ_DataSet.TradeOptionRow lastLeg = EQ_TradeOptionLegs.LastLeg(TradeSetManager);
			return ValueDecimal == null || lastLeg == null || lastLeg == tradeOption || (!lastLeg.IsNull("Multiplier") && lastLeg.Multiplier != 0m);
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing || !ValueDecimal.HasValue)
				return;
			EQ_TradeOptionLegs.SetLastLegFromTotal(TradeSetManager, "PricePerOption", ValueDecimal.Value);
			TradeSetManager.EQ_TradeOption_PaymentAmount.Compute();
			TradeSetManager.TradeSetState__Update();
		}
	}

	public class EQ_TradeOption_PriceCurrency : ControlManagerString
	{
		public EQ_TradeOption_PriceCurrency(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void businessLogic_after()
		{
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "PricePerOptionCurrency", ValueString);
		}
	}

	/// <summary>
	/// The premium of the strategy: the sum of the legs' payment amounts (not stored).
	/// </summary>
	public class EQ_TradeOption_PaymentAmount : ControlManagerDecimal
	{
		public EQ_TradeOption_PaymentAmount(TradeSetManager tradeSetManager, ControlWrapper controlWrapper)
			: base(tradeSetManager, null, null, controlWrapper) { }

		public void Compute()
		{
			List<TradeSet_EQ_DataSet.TradeOptionRow> legs = TradeSetManager.EQ_Trades_DataSet.TradeOption
				.Where(r => r.RowState != DataRowState.Deleted && !r.BelongsToDeltaCrossSynthetic).ToList();
			object paymentAmount = legs.Count == 0 || legs.Any(r => r.IsNull("PaymentAmount")) ? null : (object)legs.Sum(r => r.PaymentAmount);
			EQ_TradeOptionLegs.SetComputed(this, paymentAmount);
		}
	}

	/// <summary>
	/// All legs expire on one date: checking it gives every leg the expiry of the first leg
	/// that has one.
	/// </summary>
	public class EQ_TradeOption_MonoExpiry : ControlManagerBoolean
	{
		public EQ_TradeOption_MonoExpiry(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing || !(value is bool) || !(bool)value)
				return;
			TradeSet_EQ_DataSet.TradeOptionRow first = TradeSetManager.EQ_Trades_DataSet.TradeOption
				.Where(r => r.RowState != DataRowState.Deleted && !r.IsNull("ExpiryDate")).OrderBy(r => r.Id).FirstOrDefault();
			if (first == null)
				return;
			foreach (string columnName in new[] { "ExpiryDateYear", "ExpiryDateMonth", "ExpiryDate" })
			{
				EQ_TradeOptionLegs.SetColumn(TradeSetManager, columnName, first[columnName]);
				EQ_TradeOptionLegs.SetColumn(TradeSetManager, columnName, first[columnName], deltaCrossSyntheticLegs: true);
			}
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// Checking it inserts the 2 Call-Put legs of the delta-cross synthetic; unchecking it removes them.
	/// </summary>
	public class EQ_TradeOption_IncludesDeltaCrossSynthetic : ControlManagerBoolean
	{
		public EQ_TradeOption_IncludesDeltaCrossSynthetic(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void businessLogic_after()
		{
			bool includes = value is bool && (bool)value;
			if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(TradeSetManager))
				mainForm.CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic__BusinessLogic_After(includes);
			if (TradeSetManager.Initializing)
				return;
			bool hasSyntheticLegs = TradeSetManager.EQ_Trades_DataSet.TradeOption.Any(r => r.RowState != DataRowState.Deleted && r.BelongsToDeltaCrossSynthetic);
			if (!includes && hasSyntheticLegs)
			{
				// As the removal of an added leg: the count, then the set's info, from the legs that remain.
				TradeSetManager.EQ_TradeOption__DeleteTrades(false, true);
				TradeSetManager.EQ_DataSet__LegsRemoved();
			}
			else if (includes && !hasSyntheticLegs)
				TradeSetManager.EQ_TradeOption__InsertDeltaCrossSyntheticLegs();
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// The master agreement of the option legs, chosen among the agreements of the underlying's
	/// area for the legs' product type (ESOP or EIOP: its derivative, and its underlying type among
	/// the agreement's document types), once the two parties' legal entities are linked for that
	/// derivative and area (legal entity agreements reference data).
	/// </summary>
	public class EQ_TradeOption_MasterAgreement : ControlManagerStringWithList
	{
		public EQ_TradeOption_MasterAgreement(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void items_compute()
		{
			string areaCode = TradeSetManager.UnderlyingRow?.ExchangeRow?.AreaCode;
			LegalEntityAgreement legalEntityAgreement = mainForm?.LegalEntityAgreementDataSet;
			string bicA = TradeSetManager.PartyA_LegalEntityBIC?.ValueString, bicB = TradeSetManager.PartyB_LegalEntityBIC?.ValueString;
			if (legalEntityAgreement == null || areaCode == null || bicA == null || bicB == null)
			{
				items = new string[0];
				return;
			}
			LegalEntityAgreement.ProductTypeRow productType = legalEntityAgreement.ProductType.First(r => r.Code == (TradeSetManager.IsUnderlyingShare ? "ESOP" : "EIOP"));
			// The parties' link, in either order (as a single trade's _MasterAgreementSelectingTail_).
			bool partiesLinked = legalEntityAgreement.LEA_LEB_Derivative_Area.FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode(bicA, bicB, productType.DerivativeCode, areaCode) != null
				|| legalEntityAgreement.LEA_LEB_Derivative_Area.FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode(bicB, bicA, productType.DerivativeCode, areaCode) != null;
			items = legalEntityAgreement.MasterAgreement_Derivative_Area
				.Where(r => partiesLinked && r.AreaCode == areaCode && r.DerivativeCode == productType.DerivativeCode
					&& r.GetDocumentTypeRows().Any(d => d.UnderlyingTypeCode == productType.UnderlyingTypeCode))
				.Select(r => r.MasterAgreementCode)
				.Distinct().OrderBy(c => c).ToArray();
		}

		/// <summary>
		/// The only agreement of the list is chosen; a value no longer in the list is cleared.
		/// </summary>
		public void SetBestAgreementValue_Gui()
		{
			if (items.Length == 1)
			{
				if (ValueString != items[0])
					Set_Xml_Propagate_BusinessLogic_Gui(items[0]);
			}
			else if (ValueString != null && !items.Contains(ValueString))
			{
				Set_Xml_Propagate_BusinessLogic_Gui(null);
			}
			SetGuiErrorsIfNeeded();
		}

		/// <summary>
		/// HasError while the value is not one of the agreements of the list.
		/// </summary>
		public void SetGuiErrorsIfNeeded()
		{
			HasError = ValueString != null && items.Length > 0 && !items.Contains(ValueString);
		}

		protected override void businessLogic_after()
		{
			SetGuiErrorsIfNeeded();
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "MasterAgreement", ValueString);
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "MasterAgreement", ValueString, deltaCrossSyntheticLegs: true);
			if (!TradeSetManager.Initializing)
				TradeSetManager.TradeSetState__Update();
		}
	}

	public class EQ_TradeOption_SettlementType : ControlManagerStringWithList
	{
		public EQ_TradeOption_SettlementType(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void items_compute()
		{
			items = new[] { "Cash", "Physical" };
		}

		protected override void businessLogic_after()
		{
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "SettlementType", ValueString);
			if (!TradeSetManager.Initializing)
				TradeSetManager.TradeSetState__Update();
		}
	}

	public class EQ_TradeOption_SubType : ControlManagerString
	{
		public EQ_TradeOption_SubType(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void businessLogic_after()
		{
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "SubType", ValueString);
			if (!TradeSetManager.Initializing)
				TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// The exchange rate of the legs (cross-currency options).
	/// </summary>
	public class EQ_TradeOption_FX : ControlManagerDecimal
	{
		private TradeSet_EQ_DataSet.TradeOptionRow sourceRow;

		public EQ_TradeOption_FX(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		/// <summary>
		/// A rate typed in one leg becomes the rate of the set and of the other legs.
		/// </summary>
		public void Set_Xml_Propagate_BusinessLogic_Gui_FromRow(decimal? fx, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			sourceRow = tradeOption;
			try
			{
				Set_Xml_Propagate_BusinessLogic_Gui(fx);
			}
			finally
			{
				sourceRow = null;
			}
		}

		protected override void businessLogic_after()
		{
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "FX", ValueDecimal, exceptedRow: sourceRow);
			if (!TradeSetManager.Initializing)
				TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// The delta (%) of the delta-cross synthetic: it sets the synthetic legs' multipliers.
	/// </summary>
	public class EQ_TradeOption_DeltaPercent : ControlManagerDecimal
	{
		public EQ_TradeOption_DeltaPercent(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		public override bool BusinessLogic_Before(object oldValue, object newValue)
		{
			decimal? deltaPercent = ConvertToDecimal(newValue is string ? MwAccessCommon.Tools.TryParse((string)newValue) : newValue);
			if (deltaPercent.HasValue && (deltaPercent.Value < 0m || deltaPercent.Value > 100m))
			{
				System.Windows.Forms.MessageBox.Show("The 'Delta (%)' must be between 0 and 100.");
				return true;
			}
			return false;
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing)
				return;
			bool hasSyntheticLegs = TradeSetManager.EQ_Trades_DataSet.TradeOption.Count(r => r.RowState != DataRowState.Deleted && r.BelongsToDeltaCrossSynthetic) >= 2;
			if (hasSyntheticLegs)
				TradeSetManager.EQ_TradeOption_Column_Multiplier_ComputeAllSynthetic(ValueDecimal);
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// The strike of the delta-cross synthetic legs.
	/// </summary>
	public class EQ_TradeOption_DeltaCrossSyntheticStrike : ControlManagerDecimal
	{
		public EQ_TradeOption_DeltaCrossSyntheticStrike(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		protected override void businessLogic_after()
		{
			EQ_TradeOptionLegs.SetColumn(TradeSetManager, "Strike", ValueDecimal, deltaCrossSyntheticLegs: true);
			if (!TradeSetManager.Initializing)
				TradeSetManager.TradeSetState__Update();
		}
	}
}
