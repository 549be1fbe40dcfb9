/*
 * Keeps the trade list shown in the grid: TradeListTableManager holds a DataTable with one row per
 * trade, keyed by the integer intraday trade id, and a dictionary of TradeManager objects keyed by
 * the same id padded to three digits. Both collections are kept in step: adding a trade puts it in
 * the dictionary and then appends its row, and removing it takes it out of both. A bulk load first
 * adds every trade without building its DocumentTypeInstance; EndLoadTrades then builds those
 * instances, using the trade set's updater where the trade belongs to a set. TradeManager reads
 * and writes trade fields through XPath lookups on the package's Info XML document.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.DataSetFactory;
using System.Globalization;

namespace Norrizo.MwAccess.Client
{
	public class TradeListTableManager
	{
		/// <summary>
		/// Grid data source; its "Id" column is the primary key, so Rows.Find takes the integer
		/// trade id.
		/// </summary>
		public DataTable DataTable;

		public const string ColumnName_CreationDateYear = "CreationDateYear";
		public const string ColumnName_CreationDateMonth = "CreationDateMonth";
		public const string ColumnName_CreationDateDay = "CreationDateDay";

		public const string ColumnName_BrokerSpecificIntradayTradeId = "Id";
		public const string ColumnName_BrokerSpecificIntradayTradeSetId = "TradeSet Id";

		public const string ColumnName_Date = "Date";

		/// <summary>
		/// Kept as a field so the unique, non-null constraints can be set before the column is
		/// added.
		/// </summary>
		DataColumn dataColumn_BrokerSpecificIntradayTradeId;

		public const string ColumnName_TradeState = "TradeState";
		/// <summary>
		/// Non-null column whose changes are watched by DataTable_ColumnChanged to refresh the menu
		/// bar.
		/// </summary>
		DataColumn dataColumn_TradeState;
		public const string ColumnName_BrokerTradeId = "Broker Id";
		public const string ColumnName_BrokerTradeLegId = "Broker Leg Id";
		public const string ColumnName_MwAccessTradeId = "MwAccess Id";
		public const string ColumnName_MarkitwireTradeId = "Markitwire Id";
		public const string ColumnName_DocumentTypeCode = "DocumentTypeCode";
		public const string ColumnName_UnderlyingDescription = "Underlying";
		public const string ColumnName_DealDescription = "DealDescription";
		public const string ColumnName_PartyALegalEntityBIC = "Party A";
		public const string ColumnName_PartyBLegalEntityBIC = "Party B";
		public const string ColumnName_TradeDirectionDiagram = "Direction";
		public const string ColumnName_IsActive = "IsActive";

		public TradeListTableManager(MainForm mainForm)
		{
			this.MainForm = mainForm;

			this.DataTable = new System.Data.DataTable();

			// The id column must be unique and non-null because it becomes the primary key below
			// and is what RemoveTradeManager finds rows by.
			this.dataColumn_BrokerSpecificIntradayTradeId = new System.Data.DataColumn(ColumnName_BrokerSpecificIntradayTradeId, typeof(int));
			this.dataColumn_BrokerSpecificIntradayTradeId.AllowDBNull = false;
			this.dataColumn_BrokerSpecificIntradayTradeId.Unique = true;
			this.DataTable.Columns.Add(this.dataColumn_BrokerSpecificIntradayTradeId);
			this.DataTable.Columns.Add(ColumnName_BrokerSpecificIntradayTradeSetId, typeof(string));	// TradeSetId

			this.DataTable.Columns.Add(ColumnName_Date, typeof(string));	// Date

			this.dataColumn_TradeState = new System.Data.DataColumn(ColumnName_TradeState, typeof(string));
			this.dataColumn_TradeState.AllowDBNull = false;
			this.DataTable.Columns.Add(this.dataColumn_TradeState);

			this.DataTable.Columns.Add(ColumnName_BrokerTradeId, typeof(string));
			this.DataTable.Columns.Add(ColumnName_BrokerTradeLegId, typeof(string));
			this.DataTable.Columns.Add(ColumnName_MwAccessTradeId, typeof(string));

			this.DataTable.Columns.Add(ColumnName_MarkitwireTradeId, typeof(string));
			this.DataTable.Columns.Add(ColumnName_DocumentTypeCode, typeof(string));
			this.DataTable.Columns.Add(ColumnName_UnderlyingDescription, typeof(string));
			this.DataTable.Columns.Add(ColumnName_DealDescription, typeof(string));
			this.DataTable.Columns.Add(ColumnName_PartyALegalEntityBIC, typeof(string));
			this.DataTable.Columns.Add(ColumnName_PartyBLegalEntityBIC, typeof(string));
			this.DataTable.Columns.Add(ColumnName_TradeDirectionDiagram, typeof(string));

			// No code here sets IsActive when a row is built, so new rows leave it as DBNull.
			this.DataTable.Columns.Add(ColumnName_IsActive, typeof(bool));

			// Setting the primary key enables DataRowCollection.Find, which RemoveTradeManager and
			// UpdateTradeState rely on.
			this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Id"] };

			// Every edit of a row's TradeState cell goes through this handler, so UpdateTradeState
			// also updates the menu bar.
			this.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);

			// These are the same dictionary instances the main form holds, not copies, so entries
			// added on either side are seen by both and by each TradeManager built here.
			this.TradeIds__UtsDeals = mainForm.TradeIds__UtsDeals;
			this.TradeSetIds__UtsDealsTradeLegs = mainForm.TradeSetIds__UtsDealsTradeLegs;
		}

		public RuleSet TradeVariabilityDataStorage { get { return this.MainForm.TradeVariabilityRuleSet; } }

		/// <summary>
		/// Keyed by TradeManager.BuildKey(), e.g. id 7 gives "007"; the grid row for the same trade
		/// has Id 7.
		/// </summary>
		public Dictionary<string, TradeManager> TradeManagerDictionary = new Dictionary<string, TradeManager>();

		/// <summary>
		/// Clears the grid rows and TradeManagerDictionary before loading, so the same trades can be
		/// loaded again. DocumentTypeInstances are
		/// deferred to EndLoadTrades.
		/// </summary>
		public void LoadTrades(List<TradePackage> tradePackages)
		{
			// Clearing both collections first avoids duplicate-key errors from Dictionary.Add and
			// the unique Id column when the same trades are loaded again.
			this.DataTable.Rows.Clear();
			this.TradeManagerDictionary.Clear();

			foreach (TradePackage tradePackage in tradePackages)
			{
				// Building is postponed so EndLoadTrades can pass each trade the TradeSetUpdater
				// of its trade set, which exists only once the trade sets are loaded.
				bool createDocumentTypeInstanceNow = false;
				addNewTrade(tradePackage, createDocumentTypeInstanceNow, null, null);
			}
		}

		/// <summary>
		/// Must run after LoadTrades and after the trade sets are loaded; a build failure for one
		/// trade is logged and shown, and the loop goes on with the other trades.
		/// </summary>
		public void EndLoadTrades(TradeSetListTableManager loadedTradeSetListTableManager)
		{
			foreach (TradeSetManager tradeSetManager in loadedTradeSetListTableManager.TradeSetManagerDictionary.Values)
			{
				foreach (TradeManager tradeManager in tradeSetManager.TradeManagers.Values)
				{
					try
					{
						bool withControls = false;
						// Trades inside a set are built with that set's updater and without
						// controls.
						tradeManager.BuildDocumentTypeInstance(this.MainForm, tradeSetManager.TradeSetUpdater, withControls);
					}
					catch (Exception exception)
					{
						log.Error(exception);
						MessageBox.Show(exception.Message);
					}
				}
			}

			// Trades that belong to no trade set still need their DocumentTypeInstance.
			foreach (TradeManager tradeManager in this.TradeManagerDictionary.Values)
			{
				// A null instance here means the trade was not reached through any trade set
				// above, so it is built with no updater.
				if (tradeManager.DocumentTypeInstance == null)
				{
					try
					{
						bool withControls = false;
						tradeManager.BuildDocumentTypeInstance(this.MainForm, null, withControls);
					}
					catch (Exception exception)
					{
						log.Error(exception);
						MessageBox.Show(exception.Message);
					}
				}
			}
		}

		/// <summary>
		/// Used for a single new trade: unlike LoadTrades, the DocumentTypeInstance is built at
		/// once with the given updater.
		/// </summary>
		public TradeManager AddNewTrade(TradePackage tradePackage, TradeSetUpdater tradeSetUpdater, UtsDeal utsDeal)
		{
			bool createDocumentTypeInstanceNow = true;
			return addNewTrade(tradePackage, createDocumentTypeInstanceNow, tradeSetUpdater, utsDeal);
		}

		private TradeManager addNewTrade(TradePackage tradePackage, bool createDocumentTypeInstanceNow, TradeSetUpdater tradeSetUpdater, UtsDeal utsDeal)
		{
			// The shared UTS dictionaries and the optional deal are handed on so the
			// DocumentTypeInstance built later can reach them.
			TradeManager tradeManager = new TradeManager(tradePackage, TradeVariabilityDataStorage, this.TradeIds__UtsDeals, this.TradeSetIds__UtsDealsTradeLegs, utsDeal);
			string brokerSpecificIntradayTradeId = tradeManager.BuildKey();
			// Dictionary.Add throws on a key already present, so a trade with an id already in the
			// list is rejected before any grid row is added.
			this.TradeManagerDictionary.Add(brokerSpecificIntradayTradeId, tradeManager);

			// The row must exist before the build below, because BuildDocumentTypeInstance passes
			// this.DataRow to the DocumentTypeInstance.
			tradeManager.AddTradeListDataRow(this.DataTable);

			if (createDocumentTypeInstanceNow == true)
			{
				bool withControls = false;
				tradeManager.BuildDocumentTypeInstance(this.MainForm, tradeSetUpdater, withControls);	// Create the DocumentTypeInstance.
			}

			return tradeManager;
		}

		/// <summary>
		/// Returns the grid row handle to focus once the trade is gone, computed by MainForm from
		/// the row and the row collection.
		/// </summary>
		public int RemoveTradeManager(TradeManager tradeManager, bool isTheRemovedTradeTheFocusedOne = false)
		{
			string brokerSpecificIntradayTradeId = tradeManager.BuildKey();
			this.TradeManagerDictionary.Remove(brokerSpecificIntradayTradeId);

			int id = tradeManager.Info__BrokerSpecificIntradayTradeId;
			// Find uses the primary key, so the integer id is passed rather than the padded string
			// key.
			DataRow dataRow = this.DataTable.Rows.Find(id);
			DataRowCollection rows = this.DataTable.Rows;

			// The focus is computed while the row is still in the collection, so its position can
			// still be used.
			int gridFocusedRowHandle = Client.MainForm.ComputeGridFocusedRowHandleDueToDelete(isTheRemovedTradeTheFocusedOne, dataRow, rows);

			this.DataTable.Rows.Remove(dataRow);

			return gridFocusedRowHandle;
		}

		/// <summary>
		/// Reads e.ProposedValue because the handler looks at the value just assigned to the cell;
		/// edits to other columns are ignored.
		/// </summary>
		private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (e.Column.ColumnName == ColumnName_TradeState)
			{
				// Nothing is applied while the main form has no menu bar manager.
				if (this.MainForm.MenuBarButtonItemManager == null)
					return;

				string tradeState = (string)e.ProposedValue;
				this.MainForm.MenuBarButtonItemManager.ApplyTradeState(tradeState);
			}
		}

		/// <summary>
		/// Writing the displayed state into the cell raises ColumnChanged, which passes the new
		/// state on to the menu bar; an unknown key raises an exception carrying no message.
		/// </summary>
		public void UpdateTradeState(string tradeKey, string tradeStateToString_Displayed)
		{
			DataRow dataRow = this.DataTable.Rows.Find(tradeKey);
			if (dataRow == null)
				throw new Exception();

			dataRow[ColumnName_TradeState] = tradeStateToString_Displayed;
		}

		/// <summary>
		/// Linear scan that returns the first match or null; when several trades share one broker
		/// id, whichever the dictionary enumerates first is returned.
		/// </summary>
		public TradeManager FindTradeFromBrokerTradeId(string brokerTradeId)
		{
			TradeManager foundTradeManager = null;

			foreach (TradeManager tradeManager in this.TradeManagerDictionary.Values)
			{
				if (tradeManager.Info__BrokerTradeId == brokerTradeId)
				{
					foundTradeManager = tradeManager;
					break;
				}
			}

			return foundTradeManager;
		}

		/// <summary>
		/// Null and empty leg ids are treated as equal, so a trade with no leg id matches a request
		/// whose leg id is "" or null.
		/// </summary>
		public TradeManager FindTradeFromBrokerTradeIdAndLegIg(string brokerTradeId, string tradeSetLegId)
		{
			TradeManager foundTradeManager = null;

			foreach (TradeManager tradeManager in this.TradeManagerDictionary.Values)
				if (tradeManager.Info__BrokerTradeId == brokerTradeId)
					if ((tradeManager.Info__TradeSetLegId ?? "") == (tradeSetLegId ?? ""))
					{
						foundTradeManager = tradeManager;
						break;
					}

			return foundTradeManager;
		}

		/// <summary>
		/// Class-wide logger used by EndLoadTrades to record build failures.
		/// </summary>
		static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		
		// utsDealFx
		public Dictionary<long, UtsDeal> TradeIds__UtsDeals = null;

		// utsDealFxLeg1, utsDealFxLeg2
		public Dictionary<string, UtsDeal> TradeSetIds__UtsDealsTradeLegs = null;

		public MainForm MainForm = null;
	}

	/// <summary>
	/// Wraps one TradePackage: its XML documents, its grid row and, once built, the
	/// DocumentTypeInstance that edits it.
	/// </summary>
	public class TradeManager
	{
		/// <summary>
		/// Set by AddTradeListDataRow and handed to the DocumentTypeInstance, so it must be set
		/// before BuildDocumentTypeInstance runs.
		/// </summary>
		public DataRow DataRow;

		public TradePackage TradePackage;
		/// <summary>
		/// Holds the package's own XmlDocument objects, not copies, so edits made through the
		/// dictionary also change TradePackage.
		/// </summary>
		public Dictionary<TypeOfXmlDocument, XmlDocument> XmlDocumentDictionary;

		public RuleSet TradeVariabilityDataStorage;

		public DocumentTypeInstance DocumentTypeInstance = null;

		public Dictionary<long, UtsDeal> TradeIds__UtsDeals = null;
		public Dictionary<string, UtsDeal> TradeSetIds__UtsDealsTradeLegs = null;

		/// <summary>
		/// May be null; AddNewTrade is the only caller that passes a deal, and LoadTrades passes
		/// null.
		/// </summary>
		public readonly UtsDeal UtsDeal;

		// TradeState, BrokerTradeId, MwAccessTradeId, MwAccessTradeModificationId, MarkitwireTradeId, DocumentTypeCode, UnderlyingDescription, DealDescription, ErrorMessage
		// TradeState is read-write because transition(s) can occur while a trade is being set up.
		public const string XPath__Info__TradeState = "XML/TradeState";
		public const string XPath__Info__BrokerTradeId = "XML/BrokerTradeId";
		public const string XPath__Info__MwAccessTradeId = "XML/MwAccessTradeId";
		public const string XPath__Info__MarkitwireTradeId = "XML/MarkitwireTradeId";
		public const string XPath__Info__DocumentTypeCode = "XML/DocumentTypeCode";
		public const string XPath__Info__UnderlyingDescription = "XML/UnderlyingDescription";
		public const string XPath__Info__DealDescription = "XML/DealDescription";
		public const string XPath__Info__PartyALegalEntityBIC = "XML/PartyALegalEntityBIC";
		public const string XPath__Info__PartyBLegalEntityBIC = "XML/PartyBLegalEntityBIC";
		public const string XPath__Info__TradeDirectionDiagram = "XML/TradeDirectionDiagram";
		public const string XPath__Info__BrokerName = "XML/BrokerName";

		// CreationDateYear, CreationDateMonth, CreationDateDay, BrokerSpecificIntradayTradeId, BrokerTradeLegId
		public const string XPath__Info__CreationDateYear = "XML/CreationDateYear";
		public const string XPath__Info__CreationDateMonth = "XML/CreationDateMonth";
		public const string XPath__Info__CreationDateDay = "XML/CreationDateDay";
		public const string XPath__Info__BrokerSpecificIntradayTradeId = "XML/BrokerSpecificIntradayTradeId";
		public const string XPath__Info__MwAccessTradeModificationId = "XML/MwAccessTradeModificationId";
		public const string XPath__Info__RejectingReason = "XML/RejectingReason";
		public const string XPath__Info__AcceptedByPartyA = "XML/AcceptedByPartyA";
		public const string XPath__Info__AcceptedByPartyB = "XML/AcceptedByPartyB";

		public const string XPath__Info__BelongsToTradeSet = "XML/BelongsToTradeSet";
		public const string XPath__Info__TradeSetLegId = "XML/TradeSetLegId";
		public const string XPath__Info__ErrorMessage = "XML/ErrorMessage";

		public const string XPath__Info__BrokerSpecificIntradayTradeSetId = "XML/BrokerSpecificIntradayTradeSetId";

		public TradeManager(TradePackage tradePackage, RuleSet tradeVariabilityDataStorage,
			Dictionary<long, UtsDeal> TradeIds__UtsDeals, Dictionary<string, UtsDeal> TradeSetIds__UtsDealsTradeLegs, UtsDeal utsDeal)
		{
			this.TradeVariabilityDataStorage = tradeVariabilityDataStorage;
			this.TradePackage = tradePackage;
			// Only documents that are non-null in the package get an entry.
			this.XmlDocumentDictionary = ConvertToDictionary(this.TradePackage);

			this.TradeIds__UtsDeals = TradeIds__UtsDeals;
			this.TradeSetIds__UtsDealsTradeLegs = TradeSetIds__UtsDealsTradeLegs;

			this.UtsDeal = utsDeal;
		}

		/// <summary>
		/// Absent documents have no key at all, so callers that index the result directly get
		/// KeyNotFoundException for them.
		/// </summary>
		public static Dictionary<TypeOfXmlDocument, XmlDocument> ConvertToDictionary(TradePackage tradePackage)
		{
			Dictionary<TypeOfXmlDocument, XmlDocument> returnReference = new Dictionary<TypeOfXmlDocument, XmlDocument>();

			if (tradePackage.Info != null)
				returnReference.Add(TypeOfXmlDocument.Info, tradePackage.Info);

			if (tradePackage.Swbml != null)
				returnReference.Add(TypeOfXmlDocument.Swbml, tradePackage.Swbml);

			if (tradePackage.Swdml != null)
				returnReference.Add(TypeOfXmlDocument.Swdml, tradePackage.Swdml);

			if (tradePackage.Recipients != null)
				returnReference.Add(TypeOfXmlDocument.Recipients, tradePackage.Recipients);

			return returnReference;
		}

		// The following field names of the document infoXmlDocument are displayed in Grids.Id, TradeState, Date, Broker Id, Broker Leg Id, MwAccess Id, TradeSet Id, DocumentTypeCode, Party A

		// Add tradeManager.
		public void AddTradeListDataRow(DataTable tradeListDataTable)
		{
			// The row is filled while detached and appended only at the end, so it enters the
			// table complete.
			this.DataRow = tradeListDataTable.NewRow();

			// int.Parse of the Info id; a non-numeric value throws FormatException before the row
			// is added.
			DataRow["Id"] = this.Info__BrokerSpecificIntradayTradeId;

			// The raw Info state is converted to the enum and then to its display text, so the
			// grid shows display text rather than the stored value.
			string tradeStateToString_Displayed = TradeStates.ConvertTradeStateToString_Displayed(TradeStates.ConvertStringToTradeState_Hidden(Info__TradeState));

			// The Date cell is the year, month and day fields joined and then formatted by
			// Tools.FormatDateToGui.
			DataRow[TradeListTableManager.ColumnName_Date] = Tools.FormatDateToGui(this.Info__CreationDate);
			DataRow[TradeListTableManager.ColumnName_TradeState] = tradeStateToString_Displayed;
			DataRow[TradeListTableManager.ColumnName_BrokerTradeId] = this.Info__BrokerTradeId;
			DataRow[TradeListTableManager.ColumnName_BrokerTradeLegId] = this.Info__TradeSetLegId;
			// The grid gets the grouped, formatted id produced by the getter, not the raw XML
			// text.
			DataRow[TradeListTableManager.ColumnName_MwAccessTradeId] = this.Info__MwAccessTradeId;
			DataRow["TradeSet Id"] = this.Info__BrokerSpecificIntradayTradeSetId;
			DataRow[TradeListTableManager.ColumnName_MarkitwireTradeId] = this.Info__MarkitwireTradeId;
			DataRow[TradeListTableManager.ColumnName_DocumentTypeCode] = this.Info__DocumentTypeCode;
			DataRow[TradeListTableManager.ColumnName_PartyALegalEntityBIC] = this.Info__PartyALegalEntityBIC;
			DataRow[TradeListTableManager.ColumnName_PartyBLegalEntityBIC] = this.Info__PartyBLegalEntityBIC;
			DataRow[TradeListTableManager.ColumnName_UnderlyingDescription] = this.Info__UnderlyingDescription;

			DataRow[TradeListTableManager.ColumnName_DealDescription] = this.Info__DealDescription;
			DataRow[TradeListTableManager.ColumnName_TradeDirectionDiagram] = this.Info__TradeDirectionDiagram;

			tradeListDataTable.Rows.Add(DataRow);
		}

		/// <summary>
		/// Every Info accessor below uses SelectSingleNode on the Info document; a missing node
		/// returns null and the .InnerText access then throws NullReferenceException.
		/// </summary>
		public string Info__TradeState
		{
			get
			{
				XmlNode node = this.TradePackage.Info.SelectSingleNode(XPath__Info__TradeState);
				return node.InnerText;
			}
			set
			{
				XmlNode node = this.TradePackage.Info.SelectSingleNode(XPath__Info__TradeState);
				node.InnerText = value;
			}
		}

		public TradeState Info__TradeStateEnum { get { return TradeStates.ConvertStringToTradeState_Hidden(this.Info__TradeState); } }
		public string Info__BrokerTradeId { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__BrokerTradeId).InnerText; } }
		public string Info__MwAccessTradeId
		{
			get
			{
				string mwAccessTradeId = this.TradePackage.Info.SelectSingleNode(XPath__Info__MwAccessTradeId).InnerText;
				// The stored id is parsed with the invariant culture and regrouped for the current
				// culture, e.g. "1234567" becomes "1,234,567" under en-US; an empty value stays
				// empty, and any other non-numeric text throws FormatException.
				return mwAccessTradeId != "" ? "" + long.Parse(mwAccessTradeId, CultureInfo.InvariantCulture).ToString("n0", CultureInfo.CurrentCulture) + "" : "";
			}
			// The setter stores the value exactly as given, so it expects the raw digits, not the
			// grouped text the getter returns.
			set { this.TradePackage.Info.SelectSingleNode(XPath__Info__MwAccessTradeId).InnerText = value; }
		}
		public string Info__MarkitwireTradeId { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__MarkitwireTradeId).InnerText; } }
		public string Info__DocumentTypeCode { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__DocumentTypeCode).InnerText; } }
		public string Info__UnderlyingDescription { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__UnderlyingDescription).InnerText; } }
		public string Info__DealDescription { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__DealDescription).InnerText; } }
		public string Info__PartyALegalEntityBIC { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__PartyALegalEntityBIC).InnerText; } }
		public string Info__PartyBLegalEntityBIC { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__PartyBLegalEntityBIC).InnerText; } }

		public string Info__TradeDirectionDiagram { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__TradeDirectionDiagram).InnerText; } }

		public string Info__BrokerName { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__BrokerName).InnerText; } }
		public string Info__CreationDateYear { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__CreationDateYear).InnerText; } }
		public string Info__CreationDateMonth { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__CreationDateMonth).InnerText; } }
		public string Info__CreationDateDay { get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__CreationDateDay).InnerText; } }
		/// <summary>
		/// Parts are joined as stored, with hyphens and no zero padding added.
		/// </summary>
		public string Info__CreationDate { get { return this.Info__CreationDateYear + "-" + this.Info__CreationDateMonth + "-" + this.Info__CreationDateDay; } }
		public int Info__BrokerSpecificIntradayTradeId { get { return int.Parse(this.TradePackage.Info.SelectSingleNode(XPath__Info__BrokerSpecificIntradayTradeId).InnerText); } }

		public string Info__MwAccessTradeModificationId
		{
			get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__MwAccessTradeModificationId).InnerText; }
			set { this.TradePackage.Info.SelectSingleNode(XPath__Info__MwAccessTradeModificationId).InnerText = value; }
		}

		public string Info__RejectingReason
		{
			get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__RejectingReason).InnerText; }
			set { this.TradePackage.Info.SelectSingleNode(XPath__Info__RejectingReason).InnerText = value; }
		}

		public bool Info__AcceptedByPartyA
		{
			get
			{
				string acceptedByPartyAToString = this.TradePackage.Info.SelectSingleNode(XPath__Info__AcceptedByPartyA).InnerText;
				bool acceptedByPartyA = false;
				// TryParse accepts only "true" or "false" in any letter case; anything else,
				// including empty text, reads as false.
				bool boolParseSucceeded = Boolean.TryParse(acceptedByPartyAToString, out acceptedByPartyA);
				return acceptedByPartyA;
			}
			set
			{
				// Always writes lowercase text, which the getter parses back.
				string acceptedByPartyAToString = value == true ? "true" : "false";
				this.TradePackage.Info.SelectSingleNode(XPath__Info__AcceptedByPartyA).InnerText = acceptedByPartyAToString;
			}
		}

		public bool Info__AcceptedByPartyB
		{
			get
			{
				string acceptedByPartyBToString = this.TradePackage.Info.SelectSingleNode(XPath__Info__AcceptedByPartyB).InnerText;
				bool acceptedByPartyB = false;
				bool boolParseSucceeded = Boolean.TryParse(acceptedByPartyBToString, out acceptedByPartyB);
				return acceptedByPartyB;
			}
			set
			{
				string acceptedByPartyBToString = value == true ? "true" : "false";
				this.TradePackage.Info.SelectSingleNode(XPath__Info__AcceptedByPartyB).InnerText = acceptedByPartyBToString;
			}
		}


		public bool Info__BelongsToTradeSet
		{
			get
			{
				string belongsToTradeSet = this.TradePackage.Info.SelectSingleNode(XPath__Info__BelongsToTradeSet).InnerText;
				// Only the exact text "Yes" counts as true, so "yes" or an empty value read as
				// false.
				return belongsToTradeSet == "Yes";
			}
			set
			{
				// Writes "Yes" or "No", matching the getter's exact comparison.
				string belongsToTradeSet = value == true ? "Yes" : "No";
				this.TradePackage.Info.SelectSingleNode(XPath__Info__BelongsToTradeSet).InnerText = belongsToTradeSet;
			}
		}

		public string Info__TradeSetLegId
		{ 
			get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__TradeSetLegId).InnerText; } 
			set { this.TradePackage.Info.SelectSingleNode(XPath__Info__TradeSetLegId).InnerText = value; } 
		}

		public string Info__BrokerSpecificIntradayTradeSetId
		{
			get { return this.TradePackage.Info.SelectSingleNode(XPath__Info__BrokerSpecificIntradayTradeSetId).InnerText; }
		}
		
		public string BuildKey()
		{
			// PadLeft only adds zeros up to three characters, e.g. 7 gives "007" and 1234 stays
			// "1234".
			return this.Info__BrokerSpecificIntradayTradeId.ToString().PadLeft(3, '0');
		}

		public static string BuildKey(DataRow dataRow)
		{
			// The "Id" column is typed int, so this unboxing cast matches the grid schema.
			int brokerSpecificIntradayTradeId = (int)dataRow["Id"];
			return BuildKey(brokerSpecificIntradayTradeId);
		}

		public static string BuildKey(int brokerSpecificIntradayTradeId)
		{
			return brokerSpecificIntradayTradeId.ToString().PadLeft(3, '0');
		}

		public static string BuildKey(string brokerSpecificIntradayTradeIdToString)
		{
			// Pads the text as given, so it yields the dictionary key only when the input has no
			// zeros or spaces already in front.
			return brokerSpecificIntradayTradeIdToString.PadLeft(3, '0');
		}

		/// <summary>
		/// Replaces any earlier instance; the constructor takes the shared XML dictionary and the
		/// grid row, so both must already be in place.
		/// </summary>
		public void BuildDocumentTypeInstance(MainForm mainForm, TradeSetUpdater tradeSetUpdater, bool withControls, bool isNewTrade = false)
		{
			this.DocumentTypeInstance = new DocumentTypeInstance(mainForm.TradeVariabilityRuleSet,
				mainForm.DataStoragesDirectoryInfo,
				mainForm.TraderActivity_EQDataSet, mainForm.InterestLegRateDateSet, mainForm.BrokerActivityDataSet, mainForm.LegalEntityAgreementDataSet,
				mainForm.UnderlyingTypedDataSets, mainForm, mainForm.XtraTabControl_TradeDescription,
				this.XmlDocumentDictionary, this.DataRow, tradeSetUpdater, withControls,
				this.TradeIds__UtsDeals, this.TradeSetIds__UtsDealsTradeLegs, this.UtsDeal, mainForm.mwAccessServer, mainForm.clientSession,
				isNewTrade);

			// Build runs after construction, so the instance is only usable once this call
			// returns.
			this.DocumentTypeInstance.Build();
		}

		/// <summary>
		/// The returned package shares this trade's XmlDocument objects; Swdml is not copied into
		/// it, and a missing Swbml or Recipients entry throws KeyNotFoundException.
		/// </summary>
		public TradePackage ToPackage(bool includeInfo = true)
		{
			TradePackage tradePackage = new TradePackage();

			if (includeInfo == true)
				tradePackage.Info = this.XmlDocumentDictionary[TypeOfXmlDocument.Info];

			tradePackage.Swbml = this.XmlDocumentDictionary[TypeOfXmlDocument.Swbml];
			tradePackage.Recipients = this.XmlDocumentDictionary[TypeOfXmlDocument.Recipients];

			return tradePackage;
		}

		public string GetMarkitwireApiTradeId()
		{
			// The MarkitWire API id comes from both the broker id and the leg id, so legs of one
			// broker trade get distinct ids.
			return MwAccessCommon.Tools.GetMarkitwireApiTradeId(this.Info__BrokerTradeId, this.Info__TradeSetLegId);
		}

		public override string ToString()
		{
			return Info__DocumentTypeCode + " " + Info__UnderlyingDescription + " " + Info__BrokerTradeId;
		}
		
		/// <summary>
		/// Adds the underlying after " on " when present, then the deal text, or the state only
		/// when there is no deal text; e.g. broker id "B1", underlying "X", empty deal and state
		/// "NEW" give "B1 on X [State=NEW]".
		/// </summary>
		public string ToUserFriendlyString()
		{
			return Info__BrokerTradeId + (!String.IsNullOrWhiteSpace(Info__UnderlyingDescription) ? " on " + Info__UnderlyingDescription : "") +
				(!String.IsNullOrWhiteSpace(Info__DealDescription) ? " - " + Info__DealDescription : !String.IsNullOrWhiteSpace(Info__TradeState) ? " [State=" + Info__TradeState + "]" : "");
		}
	}
}
