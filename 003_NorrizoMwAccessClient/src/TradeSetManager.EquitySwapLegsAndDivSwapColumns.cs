/*
 * Manages equity swap legs and dividend swap columns in the equity trade set: each row of
 * EQ_Trades_DataSet.TradeEquitySwap is a leg whose Id keys a TradeManager in TradeManagers and a
 * Trade row. A ColumnChanged handler sends each edited column to its BusinessLogic method and then
 * to its TradeAdapting method, which copies the row value into the trade's document instance.
 * Every such write is bracketed by setting TradeSetUpdater.UpdatedPropertyIdentification and
 * clearing it afterwards. The div swap methods pair ValueChanging validators, which return an
 * error text or null, with adapters that convert row values into trade values. Trade directions
 * cascade between legs by the sign of each leg's Multiplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;

using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public partial class TradeSetManager : IDisposable
	{
		/// <summary>
		/// Removes a leg the user added. The total is lowered first, then the Trade row,
		/// TradeManager and leg id mapping are removed, and the leg ids and trade keys are saved to
		/// the info XML.
		/// </summary>
		public void EQ_TradeEquitySwap__DeleteAddedLeg(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwapToBeDeleted)
		{
			var totalOfTradesMinusOne = TotalNumberOfTrades.Value;
			totalOfTradesMinusOne--;
			TotalNumberOfTrades__Set_Gui_Trades(totalOfTradesMinusOne);

			EQ_TradeEquitySwap__DeleteTrade(tradeEquitySwapToBeDeleted);
			MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
			EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
			UpdateBrokerTradeIdsAndLegIds();
		}

		/// <summary>
		/// Called by Reset to re-subscribe the column handler. Remove with a freshly built delegate
		/// works because delegates with the same target and method compare equal.
		/// </summary>
		private void EQ_TradeEquitySwap__plugIntoEvents()
		{
			EQ_Trades_DataSet.TradeEquitySwap.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.EQ_TradeEquitySwap__columnChanged);
		}

		private void EQ_TradeEquitySwap__disconnectFromEvents()
		{
			EQ_Trades_DataSet.TradeEquitySwap.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(this.EQ_TradeEquitySwap__columnChanged);
		}

		/// <summary>
		/// The handler is detached around Clear and attached again afterwards, so it ends up
		/// subscribed exactly once.
		/// </summary>
		public void EQ_TradeEquitySwap__Reset()
		{
			EQ_TradeEquitySwap__disconnectFromEvents();

			EQ_Trades_DataSet.TradeEquitySwap.Clear();
			EQ_TradeEquitySwap__plugIntoEvents();
		}

		/// <summary>
		/// Per-column dispatcher for TradeEquitySwap edits. It updates the trade set state, runs
		/// the column's business logic and then its trade adapting, and finally refreshes the
		/// header colours.
		/// </summary>
		private void EQ_TradeEquitySwap__columnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap = (TradeSet_EQ_DataSet.TradeEquitySwapRow)e.Row;
			DataColumn column = e.Column;

			// Changes to the broker intraday id column are ignored, so they update neither state,
			// trade nor header colours.
			if (column == EQ_Trades_DataSet.TradeEquitySwap.BrokerSpecificIntradayTradeIdColumn)
			{
				return;
			}

			var tradeEquitySwapDataTable = EQ_Trades_DataSet.TradeEquitySwap;

			var tradeManager = TradeManagers[tradeEquitySwap.Id];

			var value = tradeEquitySwap[column];

			// Only rows that were accepted before have an Original version, so a newly added row
			// never reaches TradeSetState__Update from here.
			if (tradeEquitySwap.HasVersion(DataRowVersion.Original))
			{
				var originalValue = tradeEquitySwap[column, DataRowVersion.Original];

				if (value != originalValue)
				{
					TradeSetState__Update();
				}
			}


			if (column == tradeEquitySwapDataTable.IdColumn)
			{
				// A new leg Id is written to the trade's BrokerLegId. The cast requires the boxed
				// value to be an int.
				TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerLegId); // Imminent.

				tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerLegId
					.ValueInteger = (int)value;

				TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
			}
			else if (column == tradeEquitySwapDataTable.LegalEntityADirectionColumn)
			{
				// Business logic runs before trade adapting, so the adapter sees any values that
				// the business logic changed on the row.
				EQ_TradeEquitySwap_Column_LegalEntityADirection__valueChanged_BusinessLogic(tradeEquitySwap);
				EQ_TradeEquitySwap_Column_LegalEntityADirection__valueChanged_TradeAdapting(tradeManager, tradeEquitySwap);
			}
			else if (column == tradeEquitySwapDataTable.TenorColumn)
			{
				EQ_TradeEquitySwap_Column_Tenor__valueChanged_BusinessLogic(tradeEquitySwap);
				EQ_TradeEquitySwap_Column_Tenor__valueChanged_TradeAdapting(tradeManager, tradeEquitySwap);

				// Tenor also clears the property identification right after its adapter runs.
				TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			else if (column == tradeEquitySwapDataTable.MultiplierColumn)
			{
				// Multiplier only runs business logic; nothing is copied into the trade document
				// here.
				EQ_TradeEquitySwap_Column_Multiplier__valueChanged_BusinessLogic(tradeEquitySwap);
			}
			else if (column == tradeEquitySwapDataTable.NumberOfUnitsColumn)
			{
				EQ_TradeEquitySwap_Column_NumberOfUnits__valueChanged_BusinessLogic(tradeEquitySwap);
				EQ_TradeEquitySwap_Column_NumberOfUnits__valueChanged_TradeAdapting(tradeManager, tradeEquitySwap);
			}
			else if (column == tradeEquitySwapDataTable.InitialPriceColumn)
			{
				EQ_TradeEquitySwap_Column_InitialPrice__valueChanged_BusinessLogic(tradeEquitySwap);
				EQ_TradeEquitySwap_Column_InitialPrice__valueChanged_TradeAdapting(tradeManager, tradeEquitySwap);
			}

			// Runs for every dispatched column, including ones not listed above. It leaves
			// UpdatedPropertyIdentification null whatever branch ran.
			EQ_TradeEquitySwap__RefreshColumnHeaderForeColors();
			TradeSetUpdater.UpdatedPropertyIdentification = null;
		}

		#region Search

		/// <summary>
		/// Looks the row up by the current BrokerSpecificIntradayTradeId value, converted with
		/// Convert.ToInt32.
		/// </summary>
		private TradeSet_EQ_DataSet.TradeEquitySwapRow EQ_TradeEquitySwap__findByBrokerSpecificIntradayTradeId()
		{
			return EQ_Trades_DataSet.TradeEquitySwap.FindByBrokerSpecificIntradayTradeId(Convert.ToInt32(BrokerSpecificIntradayTradeId.Value));
		}

		/// <summary>
		/// Linear scan that returns the first row with the given Id, or null when no row matches,
		/// including on an empty table.
		/// </summary>
		public TradeSet_EQ_DataSet.TradeEquitySwapRow EQ_TradeEquitySwap__SearchById(int id)
		{
			foreach (var tradeEquitySwapRow in EQ_Trades_DataSet.TradeEquitySwap)
			{
				if (tradeEquitySwapRow.Id == id)
				{
					return tradeEquitySwapRow;
				}
			}
			return null;
		}
		#endregion

		/// <summary>
		/// Recomputes the header colour of the five user-editable columns.
		/// </summary>
		public void EQ_TradeEquitySwap__RefreshColumnHeaderForeColors()
		{
			var tradeEquitySwapTable = EQ_Trades_DataSet.TradeEquitySwap;

			EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(tradeEquitySwapTable.LegalEntityADirectionColumn.ColumnName);
			EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(tradeEquitySwapTable.MultiplierColumn.ColumnName);
			EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(tradeEquitySwapTable.NumberOfUnitsColumn.ColumnName);
			EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(tradeEquitySwapTable.TenorColumn.ColumnName);
			EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(tradeEquitySwapTable.InitialPriceColumn.ColumnName);
		}

		/// <summary>
		/// Flags the column as containing blanks if any row's value prints as an empty string. A
		/// DBNull cell's ToString() is empty, so a null cell counts as blank. The scan stops at the
		/// first blank.
		/// </summary>
		public void EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(string columnName)
		{ 
			bool isContainingBlanks = false;
			foreach (var tradeEquitySwapRow0 in EQ_Trades_DataSet.TradeEquitySwap.Select())
			{
				var tradeEquitySwapRow = (TradeSet_EQ_DataSet.TradeEquitySwapRow)tradeEquitySwapRow0;
				var columnValue = tradeEquitySwapRow[columnName].ToString();

				if (columnValue == "")
				{
					isContainingBlanks = true;
					break;
				}
			}

			MainForm.EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(columnName, isContainingBlanks);
		}

		/// <summary>
		/// Converts the displayed TradeState text to a TradeState and derives read-only from it.
		/// </summary>
		private static bool EQ_TradeEquitySwap__isReadOnly(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
		{
			return TradeStates.ComputeIsReadOnlyFromTradeState(
				TradeStates.ConvertStringToTradeState_Displayed(tradeEquitySwap.TradeState));
		}


		/// <summary>
		/// Creates one leg. It builds a TradeManager without controls and registers it under legId
		/// together with its intraday id and completion tracking. It then fills the product type
		/// and underlying fields, adds a Trade row and a TradeEquitySwap row, and applies the
		/// derivative type. Grid auto-focus on new rows is turned off for the duration and turned
		/// back on at the end.
		/// </summary>
		public TradeManager EQ_TradeEquitySwap__CreateTrade(int totalNumberOfLegs, int legId, string derivativeType, string longLegName, string shortLegName, decimal legMultiplier, string brokerTradeSetId)
		{
			MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(false);


			var tradeManager = MainForm.CreateNewTrade(UtsDeal);

			tradeManager.BuildDocumentTypeInstance(MainForm, TradeSetUpdater, withControls: false, isNewTrade: true);

			TradeManagers.Add(legId, tradeManager);

			LegIds_BrokerSpecificIntradayTradeIds[legId] = tradeManager.Info__BrokerSpecificIntradayTradeId;

			TradeCompletingTrigger.AddTrade(legId);
			PopulateYesPartyAPartyB(totalNumberOfLegs, legId, brokerTradeSetId, tradeManager);

			// Partimos del principio de que todos los TradeEquitySwap tienen la misma subyacente.
			string productTypeName = null;
			// The product type is set only when an underlying is selected: code ESSW for a share
			// underlying, EISW otherwise.
			if (UnderlyingRow != null)
			{
				if (IsUnderlyingShare)
				{
					productTypeName = MainForm.TraderActivity_EQDataSet.ProductType.FindByCode("ESSW").Name;
				}
				else
				{
					productTypeName = MainForm.TraderActivity_EQDataSet.ProductType.FindByCode("EISW").Name;
				}
			}

			if (productTypeName != null)
			{
				TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting.ProductTypeName); // Imminent.
				tradeManager.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value = productTypeName;

				TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
				// Marks the product type as defined for this leg so the completing trigger counts
				// it.
				TradeCompletingTrigger.SetIsProductTypeNameDefined(legId, true);


				if (!string.IsNullOrEmpty(UnderlyingReutersCode))
				{
					// The Reuters code is written only when the document has both the master
					// agreement section and its EQ part.
					if (tradeManager.DocumentTypeInstance._MasterAgreementSelecting_ != null
						&& tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_ != null)
					{
						TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._MasterAgreementSelectingEQ.ReutersCode); // Imminent.
						tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode.Value = UnderlyingReutersCode;
						TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.

						var masterAgreement = EQ_TradeOption_MasterAgreement?.ValueString;
						// The trade set's master agreement is copied only when it is one of the
						// items the trade's MasterAgreement field offers.
						if (!string.IsNullOrEmpty(masterAgreement)
							&& tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.GetItemList()?.Contains(masterAgreement) == true)
						{
							tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.Value = EQ_TradeOption_MasterAgreement.ValueString;
						}
					}
				}
			}

			var tradeRow = EQ_Trades_DataSet.Trade.NewTradeRow();
			tradeRow.BrokerSpecificIntradayTradeId = tradeManager.Info__BrokerSpecificIntradayTradeId;
			tradeRow.Id = legId;
			tradeRow.TradeState = TradeStates.ConvertTradeStateToString_Displayed(TradeState.Created);
			EQ_Trades_DataSet.Trade.AddTradeRow(tradeRow);
			// Accepting the new Trade row makes it start Unchanged rather than Added.
			tradeRow.AcceptChanges();

			// The flag stays true while the default values are written, and is cleared only after
			// AcceptChanges.
			EQ_TradeEquitySwap__PerformingBusinessLogic = true;
			// default values:
			var row = EQ_Trades_DataSet.TradeEquitySwap.NewTradeEquitySwapRow();
			row.BrokerSpecificIntradayTradeId = tradeRow.BrokerSpecificIntradayTradeId;

			// The row is added before Name and Multiplier are assigned, so those assignments raise
			// ColumnChanged while the flag is set.
			EQ_Trades_DataSet.TradeEquitySwap.AddTradeEquitySwapRow(row);

			row.Name = shortLegName;
			row.Multiplier = legMultiplier;

			// Only "_PRS", "_TRSB" and "_EQSTR" are accepted. "_PRS" sets the return type to
			// Price, "_TRSB" sets BulletEquity to Yes, "_EQSTR" changes nothing, and any other
			// value throws.
			switch (derivativeType)
			{
				case "_PRS":
					TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW.returnLeg_return_ReturnType); // Imminent.
					tradeManager.DocumentTypeInstance.__._EQ_._SW_.returnLeg_return_ReturnType.Value = "Price";
					TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
					break;

				case "_TRSB":
					TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW.BulletEquity); // Imminent.
					tradeManager.DocumentTypeInstance.__._EQ_._SW_.BulletEquity.Value = "Yes";
					TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
					break;

				case "_EQSTR":
					break;

				default:
					throw new Exception();
			}


			// When another leg already has a direction, the new row takes the positive-multiplier
			// direction and its opposite, so it matches the existing legs.
			if (EQ_TradeEquitySwap_Column_LegalEntityADirection__ComputeFromTheLegs(row, out var legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
			{
				EQ_TradeEquitySwap_Column_LegalEntityADirection__set(row,
					EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertEnumToString(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier),
					EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertEnumToString(
						EQ_TradeEquitySwap_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
					);
			}

			// The defaults become the row's Original version, so later edits can be detected in
			// the column handler.
			row.AcceptChanges();

			EQ_TradeEquitySwap__PerformingBusinessLogic = false;

			TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();

			MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(true);

			return tradeManager;
		}

		/// <summary>
		/// Deletes one leg: its Trade row, its TradeManager and its completion tracking. The
		/// following leg ids are then shifted down, and the intraday id range, deal description and
		/// header colours are refreshed.
		/// </summary>
		private void EQ_TradeEquitySwap__DeleteTrade(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwapRow)
		{
			// The Id and parent Trade row are read before anything is deleted; legId is still
			// needed for the TradeManager lookup and the id shift afterwards.
			int legId = tradeEquitySwapRow.Id;
			var tradeRow = tradeEquitySwapRow.TradeRow;

			tradeRow.Delete();
			EQ_Trades_DataSet.Trade.RemoveTradeRow(tradeRow);

			var tradeManager = TradeManagers[legId];
			MainForm.DeleteTrade(tradeManager, null);

			TradeCompletingTrigger.RemoveTrade(legId);

			// Runs after the leg's TradeManager and tracking are gone, so the ids above legId are
			// renumbered without a gap.
			ShiftLegIdsStartingFrom_Down(legId);

			TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();

			DataRow_DealDescription__Refresh();

			EQ_TradeEquitySwap__RefreshColumnHeaderForeColors();
		}

		/// <summary>
		/// Deletes every leg. Rows are copied into a list first because each deletion changes the
		/// table that is being enumerated.
		/// </summary>
		public void EQ_TradeEquitySwap__DeleteTrades()
		{
			var list = new List<TradeSet_EQ_DataSet.TradeEquitySwapRow>();

			foreach (var tradeEquitySwapRow in EQ_Trades_DataSet.TradeEquitySwap)
			{
				list.Add(tradeEquitySwapRow);
			}

			if (list.Count == 0)
			{
				return;
			}

			foreach (var tradeEquitySwapRow in list.ToList<TradeSet_EQ_DataSet.TradeEquitySwapRow>())
			{
				EQ_TradeEquitySwap__DeleteTrade(tradeEquitySwapRow);
			}
		}

		/// <summary>
		/// Maps a null NumberOfYears cell to null and otherwise returns the value widened to long.
		/// </summary>
		public static long? EQ_TradeDivSwap_Column_NumberOfYears__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			return tradeDivSwap.IsNumberOfYearsNull() ?
				(long?)null :
				tradeDivSwap.NumberOfYears;
		}

		/// <summary>
		/// Validates a proposed NumberOfYears and returns an error text, or null when it is
		/// accepted. Null is accepted, and so are int or long of at least 1; other types throw.
		/// Example: 0 returns the message, 3 returns null. Validation is skipped while the flag is
		/// set.
		/// </summary>
		public string EQ_TradeDivSwap_Column_NumberOfYears__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap, object numberOfYearsObject)
		{
			if (EQ_TradeDivSwap__PerformingBusinessLogic)
			{
				return null;
			}

			if (numberOfYearsObject != null)
			{
				long numberOfYears;
				if (numberOfYearsObject is int)
				{
					numberOfYears = (int)numberOfYearsObject;
				}
				else if (numberOfYearsObject is long)
				{
					numberOfYears = (long)numberOfYearsObject;
				}
				else
				{
					throw new Exception();
				}

				if (numberOfYears < 1)
				{
					return "This 'Number of years' value must be greater or equal to 1.";
				}
			}

			return null;
		}

		private void EQ_TradeDivSwap_Column_NumberOfYears__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			// Trades whose document has no derivative section are left untouched.
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}

			long? numberOfYears = EQ_TradeDivSwap_Column_NumberOfYears__AdaptValueToCorrespondingValueInTheTrade(tradeDivSwap);

			TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_DS.NumberOfYears); // Imminent.
			tradeManager.DocumentTypeInstance.__._EQ_._DS_.NumberOfYears.ValueInteger = numberOfYears;
			TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
		}

		private void EQ_TradeDivSwap_Column_NumberOfYears__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow thisTradeDivSwap)
		{
			if (EQ_TradeDivSwap__PerformingBusinessLogic)
			{
				return;
			}
		}	

		/// <summary>
		/// Maps a null NumberOfUnits cell to null and otherwise returns the value widened to long.
		/// </summary>
		public static long? EQ_TradeDivSwap_Column_NumberOfUnits__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			return tradeDivSwap.IsNumberOfUnitsNull() ?
				(long?)null :
				tradeDivSwap.NumberOfUnits;
		}

		/// <summary>
		/// Units go to NumberOfShares_GuiOnly for a share dividend swap, else to
		/// NumberOfBaskets_GuiOnly for an index one. With neither section present, nothing is
		/// written.
		/// </summary>
		private void EQ_TradeDivSwap_Column_NumberOfUnits__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}

			long? numberOfUnits = EQ_TradeDivSwap_Column_NumberOfUnits__AdaptValueToCorrespondingValueInTheTrade(tradeDivSwap);

			if (tradeManager.DocumentTypeInstance.__._EQ_._DS_._SH_ != null)
			{
				TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_DS_SH.NumberOfShares_GuiOnly); // Imminent.
				tradeManager.DocumentTypeInstance.__._EQ_._DS_._SH_.NumberOfShares_GuiOnly.ValueInteger = numberOfUnits;
				TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
			}
			else if (tradeManager.DocumentTypeInstance.__._EQ_._DS_._IN_ != null)
			{
				TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_DS_IN.NumberOfBaskets_GuiOnly); // Imminent.
				tradeManager.DocumentTypeInstance.__._EQ_._DS_._IN_.NumberOfBaskets_GuiOnly.ValueInteger = numberOfUnits;
				TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
			}
		}

		/// <summary>
		/// Same shape as the NumberOfYears check, but zero is allowed: only negatives are rejected.
		/// Example: -5 returns the message, 0 returns null.
		/// </summary>
		public string EQ_TradeDivSwap_Column_NumberOfUnits__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap, object numberOfUnitsObject)
		{
			if (EQ_TradeDivSwap__PerformingBusinessLogic)
			{
				return null;
			}

			if (numberOfUnitsObject != null)
			{
				long numberOfUnits;
				if (numberOfUnitsObject is int)
				{
					numberOfUnits = (int)numberOfUnitsObject;
				}
				else if (numberOfUnitsObject is long)
				{
					numberOfUnits = (long)numberOfUnitsObject;
				}
				else
				{
					throw new Exception();
				}

				if (numberOfUnits < 0)
				{
					return "The 'Number of units' must be positive.";
				}
			}

			return null;
		}

		private void EQ_TradeDivSwap_Column_NumberOfUnits__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
		}

		/// <summary>
		/// Unlike the other validators, this one is not skipped while the business logic flag is
		/// set.
		/// </summary>
		public string EQ_TradeDivSwap_Column_Multiplier__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap, object multiplierObject)
		{
			// Cast directly from object, so a non-decimal value throws; a cleared cell (null) is
			// rejected below. Only exactly +1 and -1 pass.
			decimal? multiplier = (decimal?)multiplierObject;
			if (multiplier != decimal.One && multiplier != decimal.MinusOne)
			{
				return "As Multipliers are only used to cascade 'Trade Directions' from one leg to the other ones, their possible values are only +1 and -1."; ;
			}

			return null;
		}

		/// <summary>
		/// The deal description depends on the multipliers, so it is rebuilt after each change.
		/// </summary>
		private void EQ_TradeDivSwap_Column_Multiplier__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			DataRow_DealDescription__Refresh();
		}

		/// <summary>
		/// Turns the direction text into the BIC of the legal entity paying upcoming dividends.
		/// "Pay" gives party A's BIC, any other non-empty text (e.g. "Rec") gives party B's BIC,
		/// and null or empty gives null.
		/// </summary>
		public string EQ_TradeDivSwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			var legalEntityADirection = tradeDivSwap.IsLegalEntityADirectionNull() ? null : tradeDivSwap.LegalEntityADirection;
			return
				(legalEntityADirection == null || legalEntityADirection == "") ?
					null :
					(legalEntityADirection == "Pay" ? PartyA_LegalEntityBIC.ValueString : PartyB_LegalEntityBIC.ValueString);
		}

		public string EQ_TradeDivSwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap, object legalEntityADirectionObject)
		{
			return null;
		}

		/// <summary>
		/// Writes the BIC derived from the direction into LEPayingVariableUpcomingDividends, unless
		/// the document has no derivative section.
		/// </summary>
		private void EQ_TradeDivSwap_Column_LegalEntityADirection__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
		{
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}

			var legalEntityALegalEntityBIC = EQ_TradeDivSwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(tradeDivSwap);

			TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_DS.LEPayingVariableUpcomingDividends); // Imminent.
			tradeManager.DocumentTypeInstance.__._EQ_._DS_.LEPayingVariableUpcomingDividends.Value = legalEntityALegalEntityBIC;
			TradeSetUpdater.UpdatedPropertyIdentification = null; // Ending.
		}

		/// <summary>
		/// When this leg now yields a defined direction, that direction is pushed to every other
		/// div swap leg and the direction header colour is refreshed.
		/// </summary>
		private void EQ_TradeDivSwap_Column_LegalEntityADirection__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeDivSwapRow thisTradeDivSwap)
		{
			if (EQ_TradeDivSwap__PerformingBusinessLogic)
			{
				return;
			}

			if (EQ_TradeDivSwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(
				thisTradeDivSwap, out var legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
			{
				EQ_TradeDivSwap_Column_LegalEntityADirection__ComputeAll(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, thisTradeDivSwap);
				EQ_TradeDivSwap__RefreshColumnHeaderForeColor("LegalEntityADirection");
			}
		}

		/// <summary>
		/// Inverse of the adapter above: party A's BIC gives "Pay", any other non-null BIC gives
		/// "Rec", and null gives null.
		/// </summary>
		public string EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertBuyingTheDivSwapToDirection(string buyingTheDivSwapsLegalEntityBIC)
		{
			if (buyingTheDivSwapsLegalEntityBIC == null)
			{
				return null;
			}

			var partyA_LegalEntityBIC = PartyA_LegalEntityBIC.ValueString;
			return
				(buyingTheDivSwapsLegalEntityBIC == partyA_LegalEntityBIC) ?
					"Pay" :
					"Rec";
		}

		/// <summary>
		/// Returns the first leg other than the excepted one that yields a defined
		/// positive-multiplier direction; a null exception considers every leg. With none found,
		/// the result is NotDefined and false.
		/// </summary>
		public bool EQ_TradeDivSwap_Column_LegalEntityADirection__ComputeFromTheLegs(TradeSet_EQ_DataSet.TradeDivSwapRow exceptedTradeDivSwap, out EQ_TradeDivSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
		{
			foreach (TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap in EQ_Trades_DataSet.TradeDivSwap)
			{
				if (exceptedTradeDivSwap == null || tradeDivSwap.Id != exceptedTradeDivSwap.Id)
				{
					if (EQ_TradeDivSwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(
												tradeDivSwap, out legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
					{
						return true;
					}
				}
			}

			legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined;
			return false;
		}

		/// <summary>
		/// Normalises a leg's direction to what a positive-multiplier leg would hold. A positive
		/// multiplier returns the direction as is, a negative one returns OppositeOf it, and a zero
		/// multiplier or blank direction returns NotDefined and false. Example: "Pay" with -1
		/// yields OppositeOf(Pay).
		/// </summary>
		public bool EQ_TradeDivSwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap, out EQ_TradeDivSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
		{
			string legalEntityADirection = tradeDivSwap.IsLegalEntityADirectionNull() || tradeDivSwap.LegalEntityADirection == "" ? null : tradeDivSwap.LegalEntityADirection;
			EQ_TradeDivSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum = EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertStringToEnum(legalEntityADirection);
			if (legalEntityADirectionEnum == EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined)
			{
				legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum;
				return false;
			}

			if (tradeDivSwap.Multiplier > 0)
			{
				legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum;
				return true;
			}

			if (tradeDivSwap.Multiplier < 0)
			{
				legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeDivSwap_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum);
				return true;
			}

			legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined;
			return false;
		}

		/// <summary>
		/// Gives every leg except the excepted one both direction strings, the positive-multiplier
		/// one and its opposite. When the positive one converts to null, the opposite is null too.
		/// </summary>
		public void EQ_TradeDivSwap_Column_LegalEntityADirection__ComputeAll(EQ_TradeDivSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, TradeSet_EQ_DataSet.TradeDivSwapRow exceptedTradeDivSwap)
		{
			var legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertEnumToString(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier);
			var legalEntityADirection_of_a_Strategy_Leg_with_a_negative_Multiplier =
				legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier == null ?
					null :
					EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertEnumToString(
						EQ_TradeDivSwap_Column_LegalEntityADirection__OppositeOf(
							legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier));

			foreach (TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap in EQ_Trades_DataSet.TradeDivSwap)
			{
				if (exceptedTradeDivSwap == null || tradeDivSwap.Id != exceptedTradeDivSwap.Id)
				{
					EQ_TradeDivSwap_Column_LegalEntityADirection__set(tradeDivSwap, legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, legalEntityADirection_of_a_Strategy_Leg_with_a_negative_Multiplier);
				}
			}
		}
	}
}
