/*
 * Keeps a trade set's header fields in step with its XML info document, and derives the row that
 * represents the set in the trade set list. Each field has a private cache: an initialize method
 * reads the XML into it, the setter writes both the cache and the XML node, and a dispose method
 * clears it. The set's overall trade state is worked out from its legs' states, written back to
 * the XML, the main form and the list table, and then used to switch the equity editing controls
 * between read-only and editable. Row text for the list, such as the deal parameters and the first
 * and last trade ids, is computed from the set's option rows and its leg-to-trade id map. Those
 * values are then either placed into a new row or pushed to the list table manager.
 */
using System;
using System.Linq;
using System.Xml;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

using log4net;


using Norrizo.MwAccess;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.MwAccessCommon;

using DataSetFactory=Norrizo.MwAccess.DataSetFactory;
using TradeVariability=Norrizo.MwAccess.TradeVariability;
using MwAccessCommon=Norrizo.MwAccess.MwAccessCommon;
using Tools            =Norrizo.MwAccess.MwAccessCommon.Tools;


namespace Norrizo.MwAccess.Client



{
	public partial class TradeSetManager : IDisposable
	{
		/// <summary>
		/// One logger is shared by every TradeSetManager instance.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(TradeSetManager));

		/// <summary>
		/// Static, so a single flag is shared by all TradeSetManager instances rather than held per
		/// trade set.
		/// </summary>
		private static bool propagatingChangeFromUserInTradeSetGUI=false;

		private void CreationDateMonth__dispose(){CreationDateMonth__private=null;}

		public  string MarketCode
		{
			get
			{
				return MarketCode__private;
			}
			set
			{
          // The cache and the XML node are both written, so later getters and a saved document
          // agree. If MarketCode__XPath matches no node, SelectSingleNode returns null and the
          // assignment throws NullReferenceException.
          MarketCode__private=value;
          TradeSetPackage.Info.SelectSingleNode(MarketCode__XPath).InnerText=value;
			}
		}
      private void MarketCode__initialize()
      {
          // Has to run before MarketName or TotalNumberOfTrades__initialize is used, because both
          // read MarketCode__private rather than the XML.
          MarketCode__private=TradeSetPackage.Info.SelectSingleNode(MarketCode__XPath).InnerText;
      }
      private void MarketCode__dispose()
      {
          MarketCode__private=null;
      }

      public  string CreationDateYear
      {
          get
          {
                return CreationDateYear__private;
          }
      }
      private void CreationDateYear__initialize()
      {
          // Read-only for callers: the value is loaded from the XML once here, and nothing in this
          // file writes it back.
          CreationDateYear__private=TradeSetPackage.Info.SelectSingleNode(CreationDateYear__XPath).InnerText;
      }
      private void CreationDateYear__dispose()
      {
          CreationDateYear__private=null;
      }

      /// <summary>
      /// Fills two lookup tables that are inverses of each other, one from market code to display
      /// name and one back again. MarketName depends on them in both directions, so any new market
      /// has to be added to both.
      /// </summary>
      private void MarketName_initialize()
      {
          marketCodes_marketNames["EQ"]="Equity Derivatives";
          marketCodes_marketNames["XX"]="(to be developed)";
          marketNames_marketCodes["Equity Derivatives"]="EQ";
          marketNames_marketCodes["(to be developed)"]="XX";
      }
      private void MarketName_dispose()
      {
          marketCodes_marketNames.Clear();
          marketNames_marketCodes.Clear();
          // The tables are set to null after clearing, so MarketName and MarketNames throw if they
          // are used after dispose.
          marketCodes_marketNames=null;
          marketNames_marketCodes=null;
      }
      public  string MarketName
      {
          get
          {
                if(MarketCode__private==null) return null;
                if(MarketCode__private=="" ) return "";
                // A code that is neither null nor empty must be a key in the table. For example
                // "EQ" gives "Equity Derivatives", while any code that was never registered throws
                // KeyNotFoundException.
                return marketCodes_marketNames[MarketCode__private];
          }
          set
          {
                // Null and empty are both stored as the empty code. A display name that is not in
                // the reverse table throws before MarketCode is touched.
                if(value!="" && value!=null)
                {
                    MarketCode=marketNames_marketCodes[value];
                }
                else
                {
                    MarketCode="";
                }
          }
      }
      public string[] MarketNames
      {
          get
          {
                // Supplies the display names for selection, including the "(to be developed)"
                // entry.
                return marketCodes_marketNames.Values.ToArray();
          }
      }
		public  string MwAccessTradeSetId
		{
			get
			{
				return MwAccessTradeSetId__private;
			}
			set
			{
          // Same write-through pattern as MarketCode: the cache first, then the XML text at
          // MwAccessTradeSetId__XPath.
          MwAccessTradeSetId__private=value;
          TradeSetPackage.Info.SelectSingleNode(MwAccessTradeSetId__XPath).InnerText=value;
			}
		}
      private void MwAccessTradeSetId__initialize()
      {
          MwAccessTradeSetId__private=TradeSetPackage.Info.SelectSingleNode(MwAccessTradeSetId__XPath).InnerText;
      }
      private void MwAccessTradeSetId__dispose()
      {
          MwAccessTradeSetId__private=null;
      }

      public  string MwAccessTradeSetModificationId
      {
          get
          {
                return MwAccessTradeSetModificationId__private;
          }
          set
          {
                // The modification id is kept in the XML alongside the set id through the same
                // write-through pattern.
                MwAccessTradeSetModificationId__private=value;
                TradeSetPackage.Info.SelectSingleNode(MwAccessTradeSetModificationId__XPath).InnerText=value;
          }
      }
      private void MwAccessTradeSetModificationId__initialize()
      {
          MwAccessTradeSetModificationId__private=TradeSetPackage.Info.SelectSingleNode(MwAccessTradeSetModificationId__XPath).InnerText;
      }
      private void MwAccessTradeSetModificationId__dispose()
      {
          MwAccessTradeSetModificationId__private=null;
      }

		public  int? TotalNumberOfTrades
		{
			get
			{
				return TotalNumberOfTrades__private;
			}
		}


      /// <summary>
      /// The count comes from the market code, so MarketCode__initialize must run first. Null gives
      /// a null count, "EQ" and "XX" call their own counters, and any other code, including the
      /// empty string, throws.
      /// </summary>
      private void TotalNumberOfTrades__initialize()
      {
         string marketCode=MarketCode__private;
         switch(marketCode)
         {
             case null: TotalNumberOfTrades__private=null; break;
             case "EQ": TotalNumberOfTrades__private=EQ_DataSet__computeTheTotalNumberOfTrades(); break;
             case "XX": TotalNumberOfTrades__private=XX_DataSet__computeTheTotalNumberOfTrades(); break;
             default  : throw new Exception();
         }
      }

      private void TotalNumberOfTrades__dispose()
      {
          TotalNumberOfTrades__private=null;
      }

      /// <summary>
      /// Stores the new count, shows it on the main form, and copies it into the TotalLegs field of
      /// every trade whose document has the full chain of selecting objects. Trades missing any
      /// link in that chain are skipped silently.
      /// </summary>
      public void TotalNumberOfTrades__Set_Gui_Trades(int? totalNumberOfTrades)
      {
          //Please note that this method doesn't 1. SetTradeSetState and 2. doeesn't update the DataRow of TradeSetList.
          TotalNumberOfTrades__private=totalNumberOfTrades;
          MainForm.TextEdit_TradeSet_TotalNumberOfTrades_SetValue(this);
          // Convert.ToInt64 of a null nullable gives 0, so a null count is written to the trades
          // as 0 legs.
          long l_TotalNumberOfTrades=Convert.ToInt64(TotalNumberOfTrades__private);
          foreach(TradeManager tradeManager in TradeManagers.Values)
          {
              if
              (
                 tradeManager.DocumentTypeInstance!=null
                 &&
                 tradeManager.DocumentTypeInstance._ProductTypeSelecting_!=null
                 &&
                 tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_!=null
              )
              {
                  tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.TotalLegs.ValueInteger=l_TotalNumberOfTrades;
              }
          }
      }

		public TradeVariability.TradeState TradeSetState
		{
			get {return TradeSetState__private.Value;}
			set
			{
					// Created is accepted only as the first state ever assigned. Once a state
					// exists, setting Created throws. TradeSetState__initialize writes the private
					// field directly and so is not subject to this check.
					if(TradeSetState__private.HasValue && value==TradeState.Created) throw new ArgumentException("Trade is already created.");
          TradeSetState__private=value;
          // The read-only flag is always recomputed together with the state, so the two cannot
          // disagree.
          TradeSetState_IsReadOnly__private=TradeStates.ComputeIsReadOnlyFromTradeState(TradeSetState__private.Value);
          // The XML stores the hidden string form of the state, while the list table is given the
          // displayed form.
          TradeSetPackage.Info.SelectSingleNode(TradeSetState__XPath).InnerText=TradeStates.ConvertTradeStateToString_Hidden(TradeSetState__private.Value);
			}
		}

		public event TradeStateChangedForReadOnlyManagementEventProcessing TradeStateChangedForReadOnlyManagement;

		public bool TradeSetState_IsReadOnly
		{
			// Throws InvalidOperationException if it is read before TradeSetState__initialize or
			// after dispose, because the nullable has no value then.
			get {return TradeSetState_IsReadOnly__private.Value;}
		}

      private void TradeSetState__initialize()
      {
          // Loads the state from the XML without going through the setter, so the Created check
          // and the GUI updates do not run at load time.
          TradeSetState__private=TradeStates.ConvertStringToTradeState_Hidden(TradeSetPackage.Info.SelectSingleNode(TradeSetState__XPath).InnerText);
          TradeSetState_IsReadOnly__private=TradeStates.ComputeIsReadOnlyFromTradeState(TradeSetState__private.Value);
          // Ranks states for TradeSetState__TradeUpdating, where the highest-ranked leg state
          // becomes the set's state. The entries are added in rank order 0 to 13, because that
          // method maps a rank back to a state by its position.
          TradeSetState__sortingDictionary[TradeState.Empty__       ]=0;
          TradeSetState__sortingDictionary[TradeState.Deleting__    ]=1;
          TradeSetState__sortingDictionary[TradeState.Waiting       ]=2;
          TradeSetState__sortingDictionary[TradeState.Checked       ]=3;
          TradeSetState__sortingDictionary[TradeState.Ready         ]=4;
          TradeSetState__sortingDictionary[TradeState.Downloaded    ]=5;
          TradeSetState__sortingDictionary[TradeState.Sent          ]=6;
          TradeSetState__sortingDictionary[TradeState.Processing    ]=7;
          TradeSetState__sortingDictionary[TradeState.Checking__    ]=8;
          TradeSetState__sortingDictionary[TradeState.Doing__       ]=9;
          TradeSetState__sortingDictionary[TradeState.Analyzing__   ]=10;
          TradeSetState__sortingDictionary[TradeState.Created       ]=11;
          TradeSetState__sortingDictionary[TradeState.ResultMatching]=12;
          TradeSetState__sortingDictionary[TradeState.Error         ]=13;
      }

      private void TradeSetState__dispose()
      {
          TradeSetState__private=null;
          TradeSetState_IsReadOnly__private=null;
      }

      /// <summary>
      /// Applies a state change everywhere it is shown, in this order: the XML through the setter,
      /// the main form's state text box, the list table row, the subscribers, and then the
      /// read-only state of the equity controls. Nothing at all happens when the state does not
      /// change.
      /// </summary>
      private void TradeSetState__set_xml_gui
      (
		   TradeState tradeState
      )
      {
          if(TradeSetState==tradeState) return;
          TradeSetState=tradeState;
          MainForm.textEdit_TradeSet_TradeState__SetValue(this);//1
          TradeSetListTableManager.Update_TradeSetState(this.GetKey(),TradeStates.ConvertTradeStateToString_Displayed(TradeSetState));//2
          // The event is checked for null because it may have no subscribers.
          if(TradeStateChangedForReadOnlyManagement!=null)
          {
              TradeStateChangedForReadOnlyManagement(TradeSetState);
          }
          TradeSetState__ChangedForReadOnlyManagement();
      }

      public  void TradeSetState__Set(TradeState tradeSetState)
      {
          TradeSetState__set_xml_gui(tradeSetState);
      }
      
      /// <summary>
      /// Steps back from transient in-progress states. Doing__ goes back to Ready, while
      /// Analyzing__ and Checking__ go back to Downloaded. Any other state is left as it is.
      /// </summary>
      public  void TradeSetState__Update()
      {
          //if current is doing, rollback to ready or downloaded
          //(modified:20180315) if current is analyzing, rollback to ready or downloaded
          switch(TradeSetState)
          {
              case(TradeState.Doing__ ): TradeSetState__set_xml_gui(TradeState.Ready); break;
              case(TradeState.Analyzing__): TradeSetState__set_xml_gui(TradeState.Downloaded); break;
              case(TradeState.Checking__): TradeSetState__set_xml_gui(TradeState.Downloaded); break;
          }
      }

      /// <summary>
      /// Works out the set's state from its legs' states. In priority order: any Sent leg gives
      /// Sent, all Empty__ gives Empty__, all Error gives Error, only Deleting__ or Empty__ gives
      /// Deleting__, and otherwise the highest-ranked leg state is used. Each change also saves the
      /// XML, except the fallback case where the new state is Created, Ready or Downloaded.
      /// </summary>
      public  void TradeSetState__TradeUpdating()
      {
          if(TradeManagers.Values.Count==0) return;
          // Example: legs in Checked (3) and Ready (4) give a maximum of 4, so the set becomes
          // Ready.
          int  maxSortingIndex   =int.MinValue;
          bool allEmpty          =true;
          bool allError          =true;
          bool allDeletingOrEmpty=true;
          bool anySent           =false;
          foreach(TradeManager tradeManager in TradeManagers.Values)
          {
              TradeState tradeState=TradeStates.ConvertStringToTradeState_Hidden(tradeManager.Info__TradeState);
              // A leg state outside the sorting dictionary (a trade's own state, e.g. NotSendedToMarkitWire)
              // does not rank the set. This needs TradeSetState__initialize to have filled it first.
              if(!TradeSetState__sortingDictionary.TryGetValue(tradeState, out int sortingIndex)) continue;
              if(sortingIndex>maxSortingIndex) maxSortingIndex=sortingIndex;
              if(tradeState==TradeState.Sent) anySent=true;
              // Example for the flags: legs Empty__, Deleting__ leave allEmpty false but
              // allDeletingOrEmpty true, so the set becomes Deleting__. Legs Empty__, Ready clear
              // both flags at the Ready leg.
              if(allEmpty)
              {
                  if(tradeState!=TradeState.Empty__)
                  {
                      allEmpty=false;
                      if(tradeState!=TradeState.Deleting__) allDeletingOrEmpty=false;
                  }
              }
              else if(allDeletingOrEmpty && tradeState!=TradeState.Deleting__ && tradeState!=TradeState.Empty__)
              {
                  allDeletingOrEmpty=false;
              }
              if(tradeState!=TradeState.Error) allError=false;
          }
          // If every leg had a state outside the ranking, no state can be derived and the set is
          // left unchanged.
          if(maxSortingIndex==int.MinValue) return;
          // Turns the highest rank back into a state by its position in the dictionary's
          // enumeration, which lines up with the ranks assigned in TradeSetState__initialize.
          TradeState newTradeSetState=TradeSetState__sortingDictionary.ElementAt(maxSortingIndex).Key;
          // Only a set that is already Created may stay Created. For any other set, a top-ranked
          // Created leg gives Ready instead.
          if(TradeSetState!=TradeState.Created && newTradeSetState==TradeState.Created) newTradeSetState=TradeState.Ready;

          if(anySent)
          {
              if(TradeSetState!=TradeState.Sent)
              {
                  TradeSetState__set_xml_gui(TradeState.Sent);
                  MainForm.SaveTheXmlDocuments(this);
              }
          }
          else if(allEmpty)
          {
              if(TradeSetState!=TradeState.Empty__)
              {
                  TradeSetState__set_xml_gui(TradeState.Empty__);
                  MainForm.SaveTheXmlDocuments(this);
              }
          }
          else if(allError)
          {
              if(TradeSetState!=TradeState.Error)
              {
                  TradeSetState__set_xml_gui(TradeState.Error);
                  MainForm.SaveTheXmlDocuments(this);
              }
          }
          else if(allDeletingOrEmpty)
          {
              if(TradeSetState!=TradeState.Deleting__)
              {
                  TradeSetState__set_xml_gui(TradeState.Deleting__);
                  MainForm.SaveTheXmlDocuments(this);
              }
          }
          else if(newTradeSetState!=TradeSetState)
          {
              bool saveTradeSet=false;
              // When the derived state is Doing__, the set's state is not changed here, but the
              // trade set is still saved.
              if(newTradeSetState==TradeState.Doing__)
              {
                  saveTradeSet=true;
              }
              else
              {
                  TradeSetState__set_xml_gui(newTradeSetState);
                  // Created, Ready and Downloaded are applied without writing the XML documents or
                  // saving the trade set.
                  if(TradeSetState!=TradeState.Created && TradeSetState!=TradeState.Ready && TradeSetState!=TradeState.Downloaded)
                  {
                      MainForm.SaveTheXmlDocuments(this);
                      saveTradeSet=true;
                  }
              }
              if(saveTradeSet)
              {
                  Task saveTask=MainForm.SaveTradeSet(this);
                  // The wait is synchronous, but Application.DoEvents keeps the UI message loop
                  // running until the save task finishes, so re-entrant UI events can run during
                  // this loop.
                  while(!saveTask.IsCompleted)
                  {
                      Application.DoEvents();
                  }
                  // A faulted save is rethrown as the task's AggregateException.
                  if(saveTask.Exception!=null) throw saveTask.Exception;
              }
          }
      }

      /// <summary>
      /// Pushes the cached read-only flag to the twelve equity editing controls: the strategy combo
      /// box, the underlying insert buttons, the add and remove buttons, and the grids for options,
      /// variance swaps and dividend swaps. It needs TradeSetState_IsReadOnly__private to hold a
      /// value.
      /// </summary>
      public  void TradeSetState__ChangedForReadOnlyManagement()
      {
          bool isReadOnly=TradeSetState_IsReadOnly__private.Value;
          MainForm.ComboBoxEdit_TradeSet_EQ_StrategyName            .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_Underlying_InsertShare  .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_Underlying_InsertIndex  .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_TradeOption_Add         .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_TradeOption_Remove      .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_TradeVarSwap_Add        .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_TradeVarSwap_Remove     .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_TradeDivSwap_Add        .SetIsReadOnly(this,isReadOnly);
          MainForm.SimpleButton_TradeSet_EQ_TradeDivSwap_Remove     .SetIsReadOnly(this,isReadOnly);
          MainForm.GridView_TradeSet_EQ_TradeOption                 .SetIsReadOnly(this,isReadOnly);
          MainForm.GridView_TradeSet_EQ_TradeVarSwap                .SetIsReadOnly(this,isReadOnly);
          MainForm.GridView_TradeSet_EQ_TradeDivSwap                .SetIsReadOnly(this,isReadOnly);
      }

		private int XX_DataSet__computeTheTotalNumberOfTrades()
		{
			// The "XX" market has no trade data, so its trade count is a constant 0.
			return 0;
		}

		/// <summary>
		/// Only a new row gets the "Intraday Id" column, which identifies the row.
		/// PopulateTradeSetListDataRow fills every other column, so it can also refresh an existing
		/// row.
		/// </summary>
		public void AddTradeSetListDataRow(DataTable tradeSetListDataTable)
		{
			DataRow tradeSetListDataRow=tradeSetListDataTable.NewRow();

			tradeSetListDataRow["Intraday Id"]=this.BrokerSpecificIntradayTradeSetId;

			PopulateTradeSetListDataRow(tradeSetListDataRow);

			tradeSetListDataTable.Rows.Add(tradeSetListDataRow);
		}

		public void PopulateTradeSetListDataRow(DataRow tradeSetListDataRow)
		{
			tradeSetListDataRow["Date"]=Tools.FormatDateToGui(this.CreationDateDate);
			tradeSetListDataRow["MwAccess Id"]=this.MwAccessTradeSetId;
			tradeSetListDataRow["TradeState"]=TradeStates.ConvertTradeStateToString_Displayed(TradeSetState);
			// A missing broker id is stored as null, while the other columns below use their
			// values as they are.
			tradeSetListDataRow["Broker Id"]=this.BrokerTradeSetId==null?null:this.BrokerTradeSetId.Value;
			tradeSetListDataRow["Market"]=this.MarketName;
			tradeSetListDataRow["Underlyings"]=this.DataRow_UnderlyingDescription;
			// Reads .Value directly, so EQ_Selecting_StrategyName must not be null when a row is
			// built.
			tradeSetListDataRow["Type"]=this.EQ_Selecting_StrategyName.Value;
			tradeSetListDataRow["Parameters"]=this.DataRow_DealDescription;

         {
             int? firstBrokerSpecificIntradayTradeId;
             int? lastBrokerSpecificIntradayTradeId;
             TradeSetManager_DataRow_computeFirstAndLastBrokerSpecificIntradayTradeIds(out firstBrokerSpecificIntradayTradeId,out lastBrokerSpecificIntradayTradeId);
             // A set with no legs shows DBNull in both trade id columns, which the grid displays
             // as empty.
             if(firstBrokerSpecificIntradayTradeId!=null)
                 tradeSetListDataRow["First Trade"]=(int)firstBrokerSpecificIntradayTradeId;
             else
                 tradeSetListDataRow["First Trade"]=DBNull.Value;
             if(lastBrokerSpecificIntradayTradeId!=null)
                 tradeSetListDataRow["Last Trade"]=(int)lastBrokerSpecificIntradayTradeId;
             else
                 tradeSetListDataRow["Last Trade"]=DBNull.Value;
         }
         tradeSetListDataRow["Party A"]     =PartyA_LegalEntityBIC.ValueString;
         tradeSetListDataRow["Party B"]     =PartyB_LegalEntityBIC.ValueString;
         tradeSetListDataRow["Direction"]   =GetTradeDirection();
      }

      /// <summary>
      /// Gives the smallest and largest broker-specific trade ids among the map's values, not its
      /// leg-id keys. For example {1:105, 2:103, 3:110} gives 103 and 110. A null or empty map
      /// leaves both results null.
      /// </summary>
      private void TradeSetManager_DataRow_computeFirstAndLastBrokerSpecificIntradayTradeIds
      (
          out int? firstBrokerSpecificIntradayTradeId,
          out int? lastBrokerSpecificIntradayTradeId
      )
      {
         firstBrokerSpecificIntradayTradeId=null;
         lastBrokerSpecificIntradayTradeId =null;
         if(LegIds_BrokerSpecificIntradayTradeIds!=null)
         {
             foreach(int id in LegIds_BrokerSpecificIntradayTradeIds.Values)
             {
                 if(firstBrokerSpecificIntradayTradeId==null || id<firstBrokerSpecificIntradayTradeId )   firstBrokerSpecificIntradayTradeId=id;
                 if(lastBrokerSpecificIntradayTradeId ==null || id>lastBrokerSpecificIntradayTradeId)    lastBrokerSpecificIntradayTradeId =id;
             }
         }
      }

      /// <summary>
      /// Recomputes the first and last trade ids and pushes them to the list table row whose key is
      /// BrokerSpecificIntradayTradeSetId.
      /// </summary>
      private void TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds()
      {
         int? firstBrokerSpecificIntradayTradeId;
         int? lastBrokerSpecificIntradayTradeId;
         this.TradeSetManager_DataRow_computeFirstAndLastBrokerSpecificIntradayTradeIds(out firstBrokerSpecificIntradayTradeId,out lastBrokerSpecificIntradayTradeId);
         TradeSetListTableManager.Update_FirstTradeId(BrokerSpecificIntradayTradeSetId, firstBrokerSpecificIntradayTradeId);
         TradeSetListTableManager.Update_LastTradeId (BrokerSpecificIntradayTradeSetId, lastBrokerSpecificIntradayTradeId);
      }

      public string DataRow_DealDescription
      {
          get{return DataRow_DealDescription__private;}
      }
      /// <summary>
      /// The deal description currently comes only from the equity option rows.
      /// </summary>
      public void DataRow_DealDescription__Compute()
      {
          string description="";
          description+=DataRow_DealDescription__Compute_EQ_Option();
          DataRow_DealDescription__private=description;
      }
      /// <summary>
      /// Builds a short text such as "{E 100/110}" from the option legs. For each of leverage,
      /// type, expiry and strike it keeps a slash-joined list of all legs' values, plus the single
      /// common value, which becomes null once two legs differ. Leverage and type are shown only
      /// when their lists differ from the strategy's default lists. Expiry and strike are always
      /// included.
      /// </summary>
      public string DataRow_DealDescription__Compute_EQ_Option()
      {
         string description                                  ="{";

         string tmp__Description__Laverage__Distinct         ="";
         string tmp__Description__Laverage__DistinctOrMixed  ="";
         string tmp__Description__Type__Distinct             ="";
         string tmp__Description__Type__DistinctOrMixed      ="";
         string tmp__Description__ExpiryDate__Distinct      ="";
         string tmp__Description__ExpiryDate__DistinctOrMixed="";
         string tmp__Description__Strike__Distinct           ="";
         string tmp__Description__Strike__DistinctOrMixed    ="";
         // Missing values are given the placeholders ".", "Xp" and "K", so a blank field still
         // takes a slot in the slash list.
         foreach(var tradeOptionRow in this.EQ_Trades_DataSet.TradeOption)
         {
             // Worked trace: two legs with multipliers 1 and 1 give a Distinct of "1/1" and a
             // DistinctOrMixed of "1". Multipliers 1 and 2 give "1/2" and null.
             string tmp__Description__Laverage__This                 = DataRow_DealDescription__compute_EQ_TradeOption_decimalToString(tradeOptionRow.Multiplier);
             if(tmp__Description__Laverage__DistinctOrMixed!=null)
             {
                 if     (tmp__Description__Laverage__DistinctOrMixed==""            )   tmp__Description__Laverage__DistinctOrMixed    =tmp__Description__Laverage__This;
                 else if(tmp__Description__Laverage__DistinctOrMixed!=tmp__Description__Laverage__This)      tmp__Description__Laverage__DistinctOrMixed    =null;
             }
             if     (tmp__Description__Laverage__Distinct==""           )   tmp__Description__Laverage__Distinct    =tmp__Description__Laverage__This;
             else                                                            tmp__Description__Laverage__Distinct    =tmp__Description__Laverage__Distinct + "/" + tmp__Description__Laverage__This;

             string tmp__Description__Type__This                    = tradeOptionRow.IsDerivativeTypeNull()?".":tradeOptionRow.DerivativeType;
             if(tmp__Description__Type__DistinctOrMixed!=null)
             {
                 if     (tmp__Description__Type__DistinctOrMixed==""            )   tmp__Description__Type__DistinctOrMixed    =tmp__Description__Type__This;
                 else if(tmp__Description__Type__DistinctOrMixed!=tmp__Description__Type__This)      tmp__Description__Type__DistinctOrMixed    =null;
             }
             if     (tmp__Description__Type__Distinct==""           )   tmp__Description__Type__Distinct    =tmp__Description__Type__This;
             else                                                        tmp__Description__Type__Distinct    =tmp__Description__Type__Distinct + "/" + tmp__Description__Type__This;

             var tmp__Description__ExpiryDate__This                  =(tradeOptionRow.IsExpiryDateNull()?"Xp":tradeOptionRow.ExpiryDate.ToString("yyyy-MM-dd"));
             if(tmp__Description__ExpiryDate__DistinctOrMixed!=null)
             {
                 if     (tmp__Description__ExpiryDate__DistinctOrMixed==""            )   tmp__Description__ExpiryDate__DistinctOrMixed    =tmp__Description__ExpiryDate__This;
                 else if(tmp__Description__ExpiryDate__DistinctOrMixed!=tmp__Description__ExpiryDate__This)      tmp__Description__ExpiryDate__DistinctOrMixed    =null;
             }
             if     (tmp__Description__ExpiryDate__Distinct==""           )   tmp__Description__ExpiryDate__Distinct    =tmp__Description__ExpiryDate__This;
             else                                                            tmp__Description__ExpiryDate__Distinct    =tmp__Description__ExpiryDate__Distinct + "/" + tmp__Description__ExpiryDate__This;

             var tmp__Description__Strike__This                     =(tradeOptionRow.IsStrikeNull()?"K":tradeOptionRow.Strike.ToString(CultureInfo.InvariantCulture));
             if(tmp__Description__Strike__DistinctOrMixed!=null)
             {
                 if(tmp__Description__Strike__DistinctOrMixed=="")   tmp__Description__Strike__DistinctOrMixed=tmp__Description__Strike__This       ;else
                 if(tmp__Description__Strike__DistinctOrMixed!=tmp__Description__Strike__This)                 tmp__Description__Strike__DistinctOrMixed=null;
             }
             if(tmp__Description__Strike__Distinct=="")   tmp__Description__Strike__Distinct=tmp__Description__Strike__This;else
                                                          tmp__Description__Strike__Distinct=tmp__Description__Strike__Distinct + "/" + tmp__Description__Strike__This;
         }
         string tmp__Description__Laverage__Norm__Distinct="";
         string tmp__Description__Type__Norm__Distinct="";
         // The expected lists come from the default values on the selected strategy's legs. Every
         // leg must carry a Multiplier item, because .Value below is read without a check.
         if(this.EQ_Selecting_StrategyName.DerivativeType!=null)
         {
             foreach (TradeSet_EQ.DerivativeTypeLegRow derivativeTypeLeg in this.EQ_Selecting_StrategyName.DerivativeType.GetDerivativeTypeLegRows())
             {
                 TradeSet_EQ.DerivativeTypeLegItemRow[] derivativeTypeLegItems=derivativeTypeLeg.GetDerivativeTypeLegItemRows();

                 decimal? tmp__Description__Laverage__Norm__This=null;
                 string   tmp__Description__Type__Norm__This     =null;
                 foreach (TradeSet_EQ.DerivativeTypeLegItemRow derivativeTypeLegItem in derivativeTypeLegItems)
                 {
                     switch(derivativeTypeLegItem.DerivativeTypeLegItemTypeCode)
                     {
                         case    "Multiplier": tmp__Description__Laverage__Norm__This=decimal.Parse(derivativeTypeLegItem.DefaultValue,CultureInfo.InvariantCulture); break;
                         case "DerivativeType": tmp__Description__Type__Norm__This    =                  derivativeTypeLegItem.DefaultValue                    ; break;
                     }
                 }
                 var tmp__Description__Laverage__Norm__This2=DataRow_DealDescription__compute_EQ_TradeOption_decimalToString(tmp__Description__Laverage__Norm__This.Value);
                 if(tmp__Description__Laverage__Norm__Distinct=="")
                     tmp__Description__Laverage__Norm__Distinct=tmp__Description__Laverage__Norm__This2;
                 else
                     tmp__Description__Laverage__Norm__Distinct=tmp__Description__Laverage__Norm__Distinct + "/" + tmp__Description__Laverage__Norm__This2;
                 //
                 if(tmp__Description__Type__Norm__Distinct=="")
                     tmp__Description__Type__Norm__Distinct=tmp__Description__Type__Norm__This;
                 else
                     tmp__Description__Type__Norm__Distinct=tmp__Description__Type__Norm__Distinct + "/" + tmp__Description__Type__Norm__This;
             }
         }
         // Leverage is left out when the legs match the strategy defaults leg for leg. For example
         // "1/1" against defaults of "1/1" adds nothing.
         if(tmp__Description__Laverage__Distinct!=tmp__Description__Laverage__Norm__Distinct)
         {
             if(tmp__Description__Laverage__DistinctOrMixed!=null)
             {
                 if(tmp__Description__Laverage__DistinctOrMixed!="1.00")
                 {
                     description+=tmp__Description__Laverage__DistinctOrMixed;
                 }
             }
             else
             {
                 description+=tmp__Description__Laverage__Distinct;
             }
         }
         //
         if(tmp__Description__Type__Distinct!=tmp__Description__Type__Norm__Distinct)
         {
             // A space goes before each part after the first, so the text never starts with a
             // space after the brace.
             if(tmp__Description__Type__DistinctOrMixed !=null)  description+=(description!="{" ? " " : "")+tmp__Description__Type__DistinctOrMixed    ;
             else                                                description+=(description!="{" ? " " : "")+tmp__Description__Type__Distinct           ;
         }
         if(tmp__Description__ExpiryDate__DistinctOrMixed!=null)  description+=(description!="{"? " " : "")+tmp__Description__ExpiryDate__DistinctOrMixed  ;
         else                                                     description+=(description!="{" ? " " : "")+tmp__Description__ExpiryDate__Distinct         ;
         if(tmp__Description__Strike__DistinctOrMixed!=null    )  description+=(description!="{"? " " : "")+tmp__Description__Strike__DistinctOrMixed      ;
         else                                                     description+=(description!="{" ? " " : "")+tmp__Description__Strike__Distinct             ;
         // An empty option table adds only empty parts, so the method returns an empty string
         // rather than "{}".
         if(description=="{") return "";
         return description+"}";
      }
      /// <summary>
      /// Formats to six decimals and then trims trailing zeros and any trailing point. For example
      /// 2.5 gives "2.500000" and then "2.5", while 3 gives "3". It uses the current culture,
      /// unlike the strike, which uses the invariant culture.
      /// </summary>
      private static string DataRow_DealDescription__compute_EQ_TradeOption_decimalToString(decimal d)
      {
          return d.ToString("0.000000",CultureInfo.CurrentCulture).TrimEnd('0').TrimEnd('.');
      }
      /// <summary>
      /// Recomputes the description and writes it into the set's row in the list table.
      /// </summary>
      public void DataRow_DealDescription__Refresh()
      {
          DataRow_DealDescription__Compute();
          TradeSetListTableManager.Update_DealDescription(BrokerSpecificIntradayTradeSetId,DataRow_DealDescription__private);
      }

      public  string DataRow_UnderlyingDescription
      {
          get{return DataRow_UnderlyingDescription__private;}
      }
      public   void DataRow_UnderlyingDescription__initialize()
      {
          DataRow_UnderlyingDescription__Compute();
      }
      public   void DataRow_UnderlyingDescription__Compute()
      {
          // The underlying description is simply the underlying's Reuters code.
          DataRow_UnderlyingDescription__private=UnderlyingReutersCode;
      }
      public   void DataRow_UnderlyingDescription__Refresh()
      {
          DataRow_UnderlyingDescription__Compute();
          TradeSetListTableManager.Update_UnderlyingDescription(BrokerSpecificIntradayTradeSetId,DataRow_UnderlyingDescription__private);
      }

      /// <summary>
      /// Maps leg id to broker-specific intraday trade id. The setter replaces the whole Trades XML
      /// node, so the XML always mirrors exactly the assigned map.
      /// </summary>
      public SortedDictionary<int, int> LegIds_BrokerSpecificIntradayTradeIds
      {
          get {return LegIds_BrokerSpecificIntradayTradeIds_private;}
          set
          {
              LegIds_BrokerSpecificIntradayTradeIds_private=value;
              XmlNode tradesNode=TradeSetPackage.Info.SelectSingleNode(Trades_XPath);
              if (tradesNode.HasChildNodes)
              {
                    // XmlNode.RemoveAll clears the old children, so no stale Trade elements remain
                    // after the entries below are appended.
                    tradesNode.RemoveAll();
              }
              //
              foreach(var item in value)
              {
                  int    legId                   =item.Key;
                  int    brokerSpecificIntradayTradeId =item.Value;
                  //
                  XmlElement e_trade=TradeSetPackage.Info.CreateElement("Trade");
                  tradesNode.AppendChild(e_trade);
                  XmlAttribute e_legId_xa = TradeSetPackage.Info.CreateAttribute("LegId"                                                );
                  e_trade  .Attributes.Append (e_legId_xa);
                  // Numbers are written in the invariant culture so that they read back with
                  // int.Parse.
                  e_legId_xa         .Value  =legId                  .ToString(CultureInfo.InvariantCulture);
                  e_trade                  .InnerText  =brokerSpecificIntradayTradeId.ToString(CultureInfo.InvariantCulture);
              }
          }
      }
      //
      private void LegIds_BrokerSpecificIntradayTradeIds_initialize()
      {
        //
        XmlNodeList   tradeNodeList=TradeSetPackage.Info.SelectSingleNode(Trades_XPath).SelectNodes("Trade");
        // The private field is rebuilt without going through the setter, so loading does not
        // rewrite the XML.
        LegIds_BrokerSpecificIntradayTradeIds_private=new SortedDictionary<int, int>();
        foreach(XmlNode tradeNode in tradeNodeList)
        {
            string   legIdString                     =       tradeNode        .SelectSingleNode("@LegId").InnerText;
            string   brokerSpecificIntradayTradeIdString=       tradeNode        .InnerText;
            int    legId                             =int.Parse(legIdString                 );
            int    brokerSpecificIntradayTradeId           =int.Parse(brokerSpecificIntradayTradeIdString);
            // A leg id that appears twice keeps the last Trade element's value. A non-numeric id
            // or text makes int.Parse throw.
            LegIds_BrokerSpecificIntradayTradeIds_private[legId]=brokerSpecificIntradayTradeId;
        }
      }
      
      public enum EQ_TradeOption_PercentagePriceInput
      {
          Undefined=0
          ,
              AEJ=1//AroundExpiry(inJapaneseMarket)
          ,
              No=2//Standard
          ,
              JP=3//Japan
      }
      /// <summary>
      /// Holds one changed cell: the column, and the value before and after the change.
      /// </summary>
      private class ModifiedCell
      {
          public DataColumn   ModifiedDataColumn;
          public object OriginalValueObject;
          public object CurrentValueObject ;

          public ModifiedCell
          (
              DataColumn      modifiedDataColumn
              ,
              object    originalValueObject
              ,
              object    currentValueObject
          )
          {
              this.ModifiedDataColumn =modifiedDataColumn;
              this.OriginalValueObject=originalValueObject;
              this.CurrentValueObject =currentValueObject ;
          }
      }
	}
}
