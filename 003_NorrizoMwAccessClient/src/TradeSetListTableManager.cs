/*
 * Holds the DataTable behind the trade set list grid, together with a dictionary from the same
 * string key to each set's TradeSetManager. Loading clears both and rebuilds them from packages,
 * adding and removing keeps them paired, and each Update_ method writes one cell of the row found
 * by primary key. A set whose row is missing is silently skipped, which allows managers to push
 * updates before their row exists. Changes to the TradeState column of the focused set are
 * forwarded to the main form's menu bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	/// <summary>
	/// Keeps the trade-set-list grid table and a TradeSetManager per trade set, keyed by the
	/// broker-specific intraday trade set id (the "Intraday Id" column, primary key). Rows and
	/// dictionary entries are added and removed together, as in TradeListTableManager.
	/// </summary>
	public class TradeSetListTableManager
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(TradeSetListTableManager));

		/// <summary>
		/// These names serve both as grid captions and as the keys used to read and write cells, so
		/// renaming one changes both.
		/// </summary>
		public const string ColumnName_BrokerSpecificIntradayTradeSetId = "Intraday Id";
		public const string ColumnName_Date = "Date";
		public const string ColumnName_MwAccessTradeSetId = "MwAccess Id";
		public const string ColumnName_TradeState = "TradeState";
		public const string ColumnName_BrokerTradeSetId = "Broker Id";
		public const string ColumnName_Market = "Market";
		public const string ColumnName_UnderlyingDescription = "Underlyings";
		public const string ColumnName_Type = "Type";
		public const string ColumnName_DealDescription = "Parameters";
		public const string ColumnName_FirstTradeId = "First Trade";
		public const string ColumnName_LastTradeId = "Last Trade";
		public const string ColumnName_PartyALegalEntityBIC = "Party A";
		public const string ColumnName_PartyBLegalEntityBIC = "Party B";
		public const string ColumnName_TradeDirectionDiagram = "Direction";

		public MainForm MainForm;

		public DataTable DataTable;

		/// <summary>
		/// Uses the same key as the table's primary key column, which lets findManager map a row
		/// back to its manager through TradeSetManager.GetKey(dataRow).
		/// </summary>
		public Dictionary<string, TradeSetManager> TradeSetManagerDictionary = new Dictionary<string, TradeSetManager>();

		public TradeSetListTableManager(MainForm mainForm)
		{
			this.MainForm = mainForm;

			this.DataTable = new DataTable();
			DataColumn dataColumn_Id = new DataColumn(ColumnName_BrokerSpecificIntradayTradeSetId, typeof(string));
			// The id column must be non-null and unique, so adding a row with a duplicate or
			// missing id throws.
			dataColumn_Id.AllowDBNull = false;
			dataColumn_Id.Unique = true;
			this.DataTable.Columns.Add(dataColumn_Id);
			this.DataTable.Columns.Add(ColumnName_Date, typeof(string));
			DataColumn dataColumn_TradeState = new DataColumn(ColumnName_TradeState, typeof(string));
			this.DataTable.Columns.Add(dataColumn_TradeState);
			this.DataTable.Columns.Add(ColumnName_BrokerTradeSetId, typeof(string));
			this.DataTable.Columns.Add(ColumnName_MwAccessTradeSetId, typeof(string));
			this.DataTable.Columns.Add(ColumnName_Market, typeof(string));
			this.DataTable.Columns.Add(ColumnName_UnderlyingDescription, typeof(string));
			this.DataTable.Columns.Add(ColumnName_Type, typeof(string));
			this.DataTable.Columns.Add(ColumnName_DealDescription, typeof(string));
			// The trade id columns are integer typed; a missing id is stored as DBNull (see
			// Update_FirstTradeId).
			this.DataTable.Columns.Add(ColumnName_FirstTradeId, typeof(int));
			this.DataTable.Columns.Add(ColumnName_LastTradeId, typeof(int));
			this.DataTable.Columns.Add(ColumnName_PartyALegalEntityBIC, typeof(string));
			this.DataTable.Columns.Add(ColumnName_PartyBLegalEntityBIC, typeof(string));
			this.DataTable.Columns.Add(ColumnName_TradeDirectionDiagram, typeof(string));
			// The primary key is what makes every Rows.Find(key) lookup in this class work.
			this.DataTable.PrimaryKey = new DataColumn[] { dataColumn_Id };

			// As for the trade list, a state change of the focused set reaches the menu bar.
			this.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
		}

		/// <summary>
		/// One manager (and row) per package; a trade set that fails to load is logged and shown,
		/// and the others still load.
		/// </summary>
		public void LoadTradeSets(List<TradeSetPackage> tradeSetPackages)
		{
			// Both collections are emptied so that reloading cannot hit a duplicate key in either
			// one.
			this.DataTable.Rows.Clear();
			this.TradeSetManagerDictionary.Clear();
			foreach (TradeSetPackage tradeSetPackage in tradeSetPackages)
			{
				try
				{
					// Each loaded set gets its own TradeSetUpdater and no UtsDeal.
					addNewTradeSet(tradeSetPackage, new TradeSetUpdater(), null);
				}
				catch (Exception exception)
				{
					// A failing package is reported, and the loop then carries on with the next
					// one.
					log.Error(exception);
					MessageBox.Show(exception.Message);
				}
			}
		}

		public TradeSetManager AddNewTradeSet(TradeSetPackage tradeSetPackage, TradeSetUpdater tradeSetUpdater, UtsDeal utsDeal)
		{
			return addNewTradeSet(tradeSetPackage, tradeSetUpdater, utsDeal);
		}

		private TradeSetManager addNewTradeSet(TradeSetPackage tradeSetPackage, TradeSetUpdater tradeSetUpdater, UtsDeal utsDeal)
		{
			TradeSetManager tradeSetManager = new TradeSetManager(this, tradeSetPackage, MainForm.TradeSet_EQDataSet, MainForm.UnderlyingTypedDataSets, tradeSetUpdater, utsDeal);
			// Dictionary.Add throws on a duplicate key before any row is added, so a duplicate set
			// never reaches the table.
			this.TradeSetManagerDictionary.Add(tradeSetManager.GetKey(), tradeSetManager);
			// The row is added only after registration, so ColumnChanged handlers fired while it
			// is filled can already find the manager.
			tradeSetManager.AddTradeSetListDataRow(this.DataTable);
			return tradeSetManager;
		}

		/// <summary>
		/// Returns the grid row handle to focus after the delete (-1 for none), computed while the
		/// row is still in the table.
		/// </summary>
		public int RemoveTradeSetManager(TradeSetManager tradeSetManager, bool isTheRemovedTradeTheFocusedOne = false)
		{
			string key = tradeSetManager.GetKey();
			// The dictionary entry is removed even when no row exists for the key.
			this.TradeSetManagerDictionary.Remove(key);

			DataRow dataRow = this.DataTable.Rows.Find(key);
			// The focus handle is computed while the row is still in the table, because the
			// computation needs its position among the rows.
			int gridFocusedRowHandle = Client.MainForm.ComputeGridFocusedRowHandleDueToDelete(isTheRemovedTradeTheFocusedOne, dataRow, this.DataTable.Rows);
			if (dataRow != null)
				this.DataTable.Rows.Remove(dataRow);
			return gridFocusedRowHandle;
		}

		/// <summary>
		/// The updates below change the row of the trade set; while the manager is being built
		/// it has no row yet (AddTradeSetListDataRow fills it whole afterwards) and they do nothing.
		/// </summary>
		public void RefreshDescriptionRow(TradeSetManager tradeSetManager)
		{
			DataRow dataRow = this.DataTable.Rows.Find(tradeSetManager.GetKey());
			if (dataRow != null)
				tradeSetManager.PopulateTradeSetListDataRow(dataRow);
		}

		public void Update_TradeSetState(string tradeSetKey, string tradeStateToString_Displayed)
		{
			setCell(tradeSetKey, ColumnName_TradeState, tradeStateToString_Displayed);
		}

		public void Update_FirstTradeId(string tradeSetKey, int? firstBrokerSpecificIntradayTradeId)
		{
			// DBNull is stored when no trade id is given, so the cell shows as empty rather than
			// as 0.
			setCell(tradeSetKey, ColumnName_FirstTradeId, firstBrokerSpecificIntradayTradeId.HasValue ? (object)firstBrokerSpecificIntradayTradeId.Value : DBNull.Value);
		}

		public void Update_LastTradeId(string tradeSetKey, int? lastBrokerSpecificIntradayTradeId)
		{
			setCell(tradeSetKey, ColumnName_LastTradeId, lastBrokerSpecificIntradayTradeId.HasValue ? (object)lastBrokerSpecificIntradayTradeId.Value : DBNull.Value);
		}

		public void Update_DealDescription(string tradeSetKey, string dealDescription)
		{
			setCell(tradeSetKey, ColumnName_DealDescription, dealDescription);
		}

		public void Update_UnderlyingDescription(string tradeSetKey, string underlyingDescription)
		{
			setCell(tradeSetKey, ColumnName_UnderlyingDescription, underlyingDescription);
		}

		private void setCell(string tradeSetKey, string columnName, object value)
		{
			DataRow dataRow = this.DataTable.Rows.Find(tradeSetKey);
			if (dataRow != null)
				dataRow[columnName] = value ?? DBNull.Value;
		}

		private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Reacts only to TradeState changes, only once the menu manager exists and only for
			// rows that belong to the table.
			if (e.Column.ColumnName != ColumnName_TradeState || this.MainForm.MenuBarButtonItemManager == null || e.Row.RowState == DataRowState.Detached)
				return;
			TradeSetManager tradeSetManager = findManager(e.Row);
			// A row with no matching manager, or a set that is not the focused one, leaves the
			// menu bar unchanged.
			if (tradeSetManager == null || !this.MainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(tradeSetManager))
				return;
			// ProposedValue is the value that was just written to the cell.
			this.MainForm.MenuBarButtonItemManager.ApplyTradeState((string)e.ProposedValue);
		}

		private TradeSetManager findManager(DataRow dataRow)
		{
			TradeSetManager tradeSetManager;
			// TryGetValue leaves the result null when the key is unknown, and the caller checks
			// for that.
			this.TradeSetManagerDictionary.TryGetValue(TradeSetManager.GetKey(dataRow), out tradeSetManager);
			return tradeSetManager;
		}
	}
}
