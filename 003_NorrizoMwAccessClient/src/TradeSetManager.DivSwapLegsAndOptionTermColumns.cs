/*
 * Keeps the TradeDivSwap table of the trade-set DataSet in step with one trade document per
 * dividend-swap leg, and copies option-row values (FX, master agreement, settlement type) into the
 * option trade's document. Adding a leg creates a trade manager, a Trade row and a linked
 * TradeDivSwap row. Deleting a leg removes those and shifts the remaining leg ids down. Every
 * later column edit arrives through the ColumnChanged handler, which runs per-column business
 * logic, writes the value into the leg's document and repaints the grid header colours.
 * Programmatic writes are bracketed by the PerformingBusinessLogic flags, and each document write
 * is bracketed by setting and then clearing TradeSetUpdater.UpdatedPropertyIdentification.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
   public partial class TradeSetManager : IDisposable
   {
      #region EQ_TradeDivSwap

      #region EQ_TradeDivSwap__Set..
      /// <summary>
      /// Derives the direction from the sign of Multiplier. A positive multiplier takes the first
      /// direction and a negative one takes the opposite direction. A zero multiplier, or a null
      /// first direction, clears the column. The row is written only when the stored value differs,
      /// so an unchanged row causes no change events and no header refresh. Example: Multiplier -2
      /// with directions "Pay"/"Rec" and a stored "Pay" ends with "Rec".
      /// </summary>
      void EQ_TradeDivSwap_Column_LegalEntityADirection__set(
         TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap,
         string legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier,
         string the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
      {
         // The decision is made first and the write is done once at the end, so the flag handling
         // and the header refresh appear in one place.
         string legalEntityADirection_to_set = null;
         var performSetting__legalEntityADirection = false;

         // A null first direction means no direction can be derived, so the else branch below only
         // clears a value that is present.
         if (legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier != null)
         {
            if (tradeDivSwap.Multiplier > 0)
            {
               if ((tradeDivSwap.IsLegalEntityADirectionNull() ||
                    tradeDivSwap.LegalEntityADirection !=
                       legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier))
               {
                  legalEntityADirection_to_set = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;
                  performSetting__legalEntityADirection = true;
               }
            }
            else if (tradeDivSwap.Multiplier < 0)
            {
               if ((tradeDivSwap.IsLegalEntityADirectionNull() ||
                    tradeDivSwap.LegalEntityADirection !=
                       the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier))
               {
                  legalEntityADirection_to_set = the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;
                  performSetting__legalEntityADirection = true;
               }
            }
            else
            {
               // Zero multiplier: the leg has no side, so an existing direction is removed.
               if (!tradeDivSwap.IsLegalEntityADirectionNull())
               {
                  legalEntityADirection_to_set = null;
                  performSetting__legalEntityADirection = true;
               }
            }
         }
         else
         {
            // Same clearing rule as a zero multiplier; a row that is already null is left
            // untouched.
            if (!tradeDivSwap.IsLegalEntityADirectionNull())
            {
               legalEntityADirection_to_set = null;
               performSetting__legalEntityADirection = true;
            }
         }

         if (performSetting__legalEntityADirection)
         {
            // Raised around the write so handlers that check this flag, as the valueChanged
            // business-logic methods here do, can tell this write apart from a user edit.
            this.EQ_TradeDivSwap__PerformingBusinessLogic = true;
            if (legalEntityADirection_to_set != null)
            {
               tradeDivSwap.LegalEntityADirection = legalEntityADirection_to_set;
            }
            else
            {
               // Null is stored as DBNull through the typed-row setter, because assigning null to
               // the string property is not how this column represents "no direction".
               tradeDivSwap.SetLegalEntityADirectionNull();
            }
            this.EQ_TradeDivSwap__PerformingBusinessLogic = false;

            // The header colour depends on whether any row is empty in this column, and this write
            // may just have emptied or filled one.
            this.EQ_TradeDivSwap__RefreshColumnHeaderForeColor("LegalEntityADirection");
         }
      }
      #endregion
      #region EQ_TradeDivSwap_Column_LegalEntityADirection__Convert__Enum__String

      /// <summary>
      /// NotDefined maps to null, which the set method above treats as "clear the column". Any enum
      /// value not listed here throws.
      /// </summary>
      public string EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertEnumToString(
         EQ_TradeDivSwap_Column_LegalEntityADirection__Enum legalEntityADirection)
      {
         switch (legalEntityADirection)
         {
            case EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Pay:
               return "Pay";

            case EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Rec:
               return "Rec";

            case EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined:
               return null;

            default:
               throw new Exception();
         }
      }

      /// <summary>
      /// Inverse of the method above: null gives NotDefined. Matching is exact and case-sensitive,
      /// so "pay" or "" throws.
      /// </summary>
      public EQ_TradeDivSwap_Column_LegalEntityADirection__Enum
      EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertStringToEnum(string legalEntityADirection)
      {
         switch (legalEntityADirection)
         {
            case "Pay":
               return EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Pay;

            case "Rec":
               return EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Rec;

            case null:
               return EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined;

            default:
               throw new Exception();
         }
      }

      /// <summary>
      /// Pay and Rec swap, and NotDefined stays NotDefined. For NotDefined, the opposite direction
      /// therefore also converts to null, so both multiplier signs clear the column.
      /// </summary>
      public EQ_TradeDivSwap_Column_LegalEntityADirection__Enum
      EQ_TradeDivSwap_Column_LegalEntityADirection__OppositeOf(
         EQ_TradeDivSwap_Column_LegalEntityADirection__Enum legalEntityADirection)
      {
         switch (legalEntityADirection)
         {
            case EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Pay:
               return EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Rec;

            case EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Rec:
               return EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.Pay;

            case EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined:
               return EQ_TradeDivSwap_Column_LegalEntityADirection__Enum.NotDefined;

            default:
               throw new Exception();
         }
      }
      #endregion
      #region EQ_Underlying_ReutersCode

      public string EQ_TradeDivSwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic(
         TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap,
         object underlyingReutersCodeObject)
      {
         string errorMessageToDisplay = null;
         return errorMessageToDisplay;
      }

      void
      EQ_TradeDivSwap_Column_UnderlyingReutersCode__valueChanged_BusinessLogic(
         TradeSet_EQ_DataSet.TradeDivSwapRow thisTradeDivSwap)
      {
         if (this.EQ_TradeDivSwap__PerformingBusinessLogic)
         {
            return;
         }
      }
      #endregion
      #region AddLegTroughGrid / DeleteLegTroughGrid

      /// <summary>
      /// The new leg id is one above the highest existing Id. For example, ids 1, 2 and 5 give 6,
      /// and an empty table gives 1. The leg count is raised before the trade is created because
      /// the new total is passed on to EQ_TradeDivSwap__CreateTrade.
      /// </summary>
      public void EQ_TradeDivSwap__InsertAddedLeg()
      {
         var maxTradeDivSwapRow_Id = 0;
         foreach (TradeSet_EQ_DataSet.TradeDivSwapRow r in this.EQ_Trades_DataSet.TradeDivSwap)
         {
            if (maxTradeDivSwapRow_Id < r.Id)
            {
               maxTradeDivSwapRow_Id = r.Id;
            }
         }

         // Because the id is taken from the maximum rather than the row count, gaps in the ids are
         // never reused.
         var legId_of_added_leg = maxTradeDivSwapRow_Id + 1;

         var totalNumberOfLegs = this.TotalNumberOfTrades.Value;
         totalNumberOfLegs++;

         this.TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfLegs);

         this.ShiftLegIdsStartingFrom_Up(legId_of_added_leg);

         // For example, leg id 6 gives the name "Added-Leg 6".
         var shortLegName = "Added-Leg " + legId_of_added_leg;

         // The multiplier of 1.0 is positive, so any direction derived during creation is taken
         // unchanged rather than reversed.
         this.EQ_TradeDivSwap__CreateTrade(
            totalNumberOfLegs,
            legId_of_added_leg,
            longLegName: null,
            shortLegName,
            legMultiplier: 1.0m,
            this.BrokerTradeSetId.ValueString);

         // The refresh and the saving of ids only run after the new trade manager and its rows
         // exist, so the saved leg ids and trade keys include the added leg.
         this.MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();

         this.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
         this.UpdateBrokerTradeIdsAndLegIds();
      }

      /// <summary>
      /// Mirrors the insert method: the displayed leg count drops by one, then the leg's rows and
      /// trade manager are removed, then the GUI selection and the saved leg ids are refreshed.
      /// </summary>
      public void EQ_TradeDivSwap__DeleteAddedLeg(
         TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwapToBeDeleted)
      {
         var totalNumberOfLegs = this.TotalNumberOfTrades.Value;
         totalNumberOfLegs--;

         this.TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfLegs);

         this.EQ_TradeDivSwap__DeleteTrade(tradeDivSwapToBeDeleted);

         this.MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
         this.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
         this.UpdateBrokerTradeIdsAndLegIds();
      }

      #endregion

      #region EQ_TradeDivSwap__ColumnChanged

      /// <summary>
      /// Must stay paired with the disconnect method. Subscribing twice without disconnecting would
      /// make every column change run the handler twice.
      /// </summary>
      void EQ_TradeDivSwap__plugIntoEvents()
      {
         this.EQ_Trades_DataSet.TradeDivSwap.ColumnChanged +=
            this.EQ_TradeDivSwap__columnChanged;
      }

      void EQ_TradeDivSwap__disconnectFromEvents()
      {
         this.EQ_Trades_DataSet.TradeDivSwap.ColumnChanged -=
            this.EQ_TradeDivSwap__columnChanged;
      }
      
      /// <summary>
      /// The handler is detached while the table is cleared, so no column-change handling runs
      /// during the clear. It is then reattached for later edits.
      /// </summary>
      public void EQ_TradeDivSwap__Reset()
      {
         this.EQ_TradeDivSwap__disconnectFromEvents();
         this.EQ_Trades_DataSet.TradeDivSwap.Clear();
         this.EQ_TradeDivSwap__plugIntoEvents();
      }

      /// <summary>
      /// Central dispatcher for edits to TradeDivSwap rows. It marks the trade set as changed when
      /// a committed value differs, then routes the column to its business-logic and trade-adapting
      /// methods, then repaints the headers.
      /// </summary>
      void EQ_TradeDivSwap__columnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
      {
         var updatedTradeDivSwap = (TradeSet_EQ_DataSet.TradeDivSwapRow)e.Row;
         var updatedColumn = e.Column;

         // BrokerSpecificIntradayTradeId is the link to the Trade row and trade manager, set once
         // when the leg is created, so it is not forwarded to the document.
         if (updatedColumn == this.EQ_Trades_DataSet.TradeDivSwap.BrokerSpecificIntradayTradeIdColumn)
         {
            return;
         }

         var table = this.EQ_Trades_DataSet.TradeDivSwap;

         // Trade managers are keyed by leg Id, so every row's Id must have been registered by
         // EQ_TradeDivSwap__CreateTrade.
         var tradeManager = this.TradeManagers[updatedTradeDivSwap.Id];

         var columnValue = updatedTradeDivSwap[updatedColumn];

         // A row created by EQ_TradeDivSwap__CreateTrade has no Original version until
         // AcceptChanges runs there, so edits made during creation do not update the trade-set
         // state.
         if (updatedTradeDivSwap.HasVersion(System.Data.DataRowVersion.Original))
         {
            var columnValueOriginal = updatedTradeDivSwap[updatedColumn, System.Data.DataRowVersion.Original];
            if (columnValue != columnValueOriginal)
            {
               this.TradeSetState__Update();
            }
         }

         if (updatedColumn == table.IdColumn)
         {
            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(
                  this.tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerLegId);

            // The cell holds a boxed int, so it is unboxed as int first and then widened. Unboxing
            // it directly to long would throw an InvalidCastException.
            tradeManager.DocumentTypeInstance._ProductTypeSelecting_
               ._TradeSetAndTradeState_._Yes_.BrokerLegId
               .ValueInteger = (long)(int)columnValue;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
         }
         else if (updatedColumn == table.LegalEntityADirectionColumn)
         {
            this.EQ_TradeDivSwap_Column_LegalEntityADirection__valueChanged_BusinessLogic(updatedTradeDivSwap);
            this.EQ_TradeDivSwap_Column_LegalEntityADirection__valueChanged_TradeAdapting(tradeManager, updatedTradeDivSwap);
         }
         else if (updatedColumn == table.NumberOfYearsColumn)
         {
            this.EQ_TradeDivSwap_Column_NumberOfYears__valueChanged_BusinessLogic(updatedTradeDivSwap);
            this.EQ_TradeDivSwap_Column_NumberOfYears__valueChanged_TradeAdapting(tradeManager, updatedTradeDivSwap);
         }
         else if (updatedColumn == table.MultiplierColumn)
         {
            // Multiplier only has business logic here and no trade-adapting step.
            this.EQ_TradeDivSwap_Column_Multiplier__valueChanged_BusinessLogic(updatedTradeDivSwap);
         }
         else if (updatedColumn == table.NumberOfUnitsColumn)
         {
            this.EQ_TradeDivSwap_Column_NumberOfUnits__valueChanged_BusinessLogic(updatedTradeDivSwap);
            this.EQ_TradeDivSwap_Column_NumberOfUnits__valueChanged_TradeAdapting(tradeManager, updatedTradeDivSwap);
         }

         // All four tracked headers are repainted whatever column changed, because a single edit
         // can empty or fill any of them, as the direction write does.
         this.EQ_TradeDivSwap__RefreshColumnHeaderForeColors();

         // Cleared again in case a branch above left an identification set.
         this.TradeSetUpdater.UpdatedPropertyIdentification = null;
      }

      /// <summary>
      /// Uses the table's key lookup on the manager's current BrokerSpecificIntradayTradeId
      /// converted to int. It yields the row or null.
      /// </summary>
      TradeSet_EQ_DataSet.TradeDivSwapRow EQ_TradeDivSwap__findByBrokerSpecificIntradayTradeId()
      {
         return this.EQ_Trades_DataSet.TradeDivSwap.FindByBrokerSpecificIntradayTradeId(
            Convert.ToInt32(this.BrokerSpecificIntradayTradeId.Value));
      }

      /// <summary>
      /// Linear scan that returns the first row with the given Id, or null when there is none.
      /// </summary>
      public TradeSet_EQ_DataSet.TradeDivSwapRow EQ_TradeDivSwap__SearchById(int id)
      {
         foreach (TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap in this.EQ_Trades_DataSet.TradeDivSwap)
         {
            if (tradeDivSwap.Id == id)
            {
               return tradeDivSwap;
            }
         }
         return null;
      }

      #endregion

      #region EQ_TradeDivSwap__RefreshColumnHeaderForeColor

      public void EQ_TradeDivSwap__RefreshColumnHeaderForeColors()
      {
         var table = this.EQ_Trades_DataSet.TradeDivSwap;

         this.EQ_TradeDivSwap__RefreshColumnHeaderForeColor(
            table.LegalEntityADirectionColumn.ColumnName);

         this.EQ_TradeDivSwap__RefreshColumnHeaderForeColor(
            table.MultiplierColumn.ColumnName);

         this.EQ_TradeDivSwap__RefreshColumnHeaderForeColor(
            table.NumberOfUnitsColumn.ColumnName);

         this.EQ_TradeDivSwap__RefreshColumnHeaderForeColor(
            table.NumberOfYearsColumn.ColumnName);
      }

      /// <summary>
      /// The header is painted black when at least one row leaves the column empty.
      /// DBNull.ToString() returns "", so null cells count as empty. With an empty table, or with
      /// every row filled, false is passed.
      /// </summary>
      public void EQ_TradeDivSwap__RefreshColumnHeaderForeColor(string columnName)
      {
         var blackForeColor_needsToBePainted = false;

         // Select() with no filter returns the current rows only, so rows already marked deleted
         // are not checked.
         var rows = this.EQ_Trades_DataSet.TradeDivSwap.Select();
         foreach (TradeSet_EQ_DataSet.TradeDivSwapRow row in rows)
         {
            var entryValue = row[columnName].ToString();
            if (entryValue == "") //  Is null or empty.
            {
               blackForeColor_needsToBePainted = true;
               break;
            }
         }

         this.MainForm.EQ_TradeDivSwap__RefreshColumnHeaderForeColor(
            columnName, blackForeColor_needsToBePainted);
      }

      #endregion

      /// <summary>
      /// Read-only status comes only from the displayed TradeState text of the row.
      /// </summary>
      static bool EQ_TradeDivSwap__isReadOnly(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap)
      {
         var tradeState =
            TradeStates.ConvertStringToTradeState_Displayed(tradeDivSwap.TradeState);
         return TradeStates.ComputeIsReadOnlyFromTradeState(tradeState);
      }

      #region Create/Delete Trades

      /// <summary>
      /// Creates one leg. A trade manager and its document are built and registered under legId.
      /// Product type and master agreement are filled into the document. A Trade row and a linked
      /// TradeDivSwap row are then added and committed. The returned manager is the one stored in
      /// TradeManagers under legId.
      /// </summary>
      public TradeManager EQ_TradeDivSwap__CreateTrade(
         int totalNumberOfLegs,
         int legId,
         string longLegName,
         string shortLegName,
         decimal legMultiplier,
         string brokerTradeSetId)
      {
         // Turned off while the rows below are added and turned back on just before the method
         // returns.
         this.MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(false);

         var tradeManager = this.MainForm.CreateNewTrade(this.UtsDeal);

         tradeManager.BuildDocumentTypeInstance(
            this.MainForm,
            this.TradeSetUpdater, withControls: false, isNewTrade: true);

         // The maps of leg ids to trade managers and intraday trade ids are filled before the rows
         // are added, because the ColumnChanged handler looks up the manager by leg Id.
         this.TradeManagers.Add(legId, tradeManager);
         {
            this.LegIds_BrokerSpecificIntradayTradeIds[legId] =
               tradeManager.Info__BrokerSpecificIntradayTradeId;
         }
         this.TradeCompletingTrigger.AddTrade(legId);

         this.PopulateYesPartyAPartyB(totalNumberOfLegs, legId, brokerTradeSetId, tradeManager);

         string productTypeName = null;

         // Share underlyings use product code "ESDS" and others use "EIDS". That code must exist
         // in the ProductType table, or .Name is read on a null row. Without an underlying row,
         // the product type and master agreement steps are skipped.
         if (this.UnderlyingRow != null)
         {
            if (this.IsUnderlyingShare)
            {
               productTypeName = this.MainForm.TraderActivity_EQDataSet
                  .ProductType.FindByCode("ESDS").Name;
            }
            else
            {
               productTypeName = this.MainForm.TraderActivity_EQDataSet
                  .ProductType.FindByCode("EIDS").Name;
            }
         }

         if (productTypeName != null)
         {
            //  ProductType

            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(this.tradeVariabilityRuleSet._ProductTypeSelecting.ProductTypeName);

            tradeManager.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value = productTypeName;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;

            // Tells the completing trigger that this leg now has a product type.
            this.TradeCompletingTrigger.SetIsProductTypeNameDefined(legId, true);

            //  MasterAgreement

            if (!String.IsNullOrEmpty(this.UnderlyingReutersCode) &&
                tradeManager.DocumentTypeInstance._MasterAgreementSelecting_ != null &&
                tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_ != null)
            {
               this.TradeSetUpdater.UpdatedPropertyIdentification =
                  new PropertyIdentification(
                     this.tradeVariabilityRuleSet._MasterAgreementSelectingEQ.ReutersCode);

               tradeManager.DocumentTypeInstance._MasterAgreementSelecting_
                  ._EQ_.ReutersCode.Value = this.UnderlyingReutersCode;

               this.TradeSetUpdater.UpdatedPropertyIdentification = null;

               // The option's master agreement is copied only when it is non-empty and appears in
               // the item list the document offers for that field.
               if (!string.IsNullOrEmpty(this.EQ_TradeOption_MasterAgreement?.ValueString) &&
                   tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.GetItemList()?.Contains(this.EQ_TradeOption_MasterAgreement.ValueString) == true)
               {
                  tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.Value =
                     this.EQ_TradeOption_MasterAgreement.ValueString;
               }
            }
         }

         // The Trade row is added first because the TradeDivSwap row links to it through
         // BrokerSpecificIntradayTradeId, and the delete method reaches it through TradeRow.
         // AcceptChanges makes the new row count as unchanged.
         var newTradeRow = this.EQ_Trades_DataSet.Trade.NewTradeRow();
         {
            newTradeRow.BrokerSpecificIntradayTradeId = tradeManager.Info__BrokerSpecificIntradayTradeId;
            newTradeRow.Id = legId;
            newTradeRow.TradeState =
               TradeStates.ConvertTradeStateToString_Displayed(TradeState.Empty);
         }
         this.EQ_Trades_DataSet.Trade.AddTradeRow(newTradeRow);
         newTradeRow.AcceptChanges();


         // Set before the row is added, so the Name, Multiplier and direction writes below count
         // as programmatic writes rather than user edits.
         this.EQ_TradeDivSwap__PerformingBusinessLogic = true;

         var newTradeOption = this.EQ_Trades_DataSet.TradeDivSwap.NewTradeDivSwapRow();
         {
            newTradeOption.BrokerSpecificIntradayTradeId = newTradeRow.BrokerSpecificIntradayTradeId;
         }
         this.EQ_Trades_DataSet.TradeDivSwap.AddTradeDivSwapRow(newTradeOption);

         newTradeOption.Name = shortLegName;
         newTradeOption.Multiplier = legMultiplier;

         EQ_TradeDivSwap_Column_LegalEntityADirection__Enum
            newTradeOption__LegalEntityADirection__EnumValue;
         // The direction is applied only when it can be computed from the legs. Both the direction
         // and its opposite come from the same enum value, so a negative multiplier gets the
         // opposite.
         var success = this.EQ_TradeDivSwap_Column_LegalEntityADirection__ComputeFromTheLegs(
            newTradeOption, out newTradeOption__LegalEntityADirection__EnumValue);
         if (success)
         {
            this.EQ_TradeDivSwap_Column_LegalEntityADirection__set(
               newTradeOption,
               this.EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertEnumToString(
                  newTradeOption__LegalEntityADirection__EnumValue),
               this.EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertEnumToString(
                  this.EQ_TradeDivSwap_Column_LegalEntityADirection__OppositeOf(
                     newTradeOption__LegalEntityADirection__EnumValue)));
         }

         // Committing gives the row an Original version, so later user edits are compared against
         // these initial values in the ColumnChanged handler.
         newTradeOption.AcceptChanges();
         this.EQ_TradeDivSwap__PerformingBusinessLogic = false;

         // Runs after the new rows exist, so the first and last intraday trade ids cover the added
         // leg.
         this.TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();

         this.MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(true);

         return tradeManager;
      }

      /// <summary>
      /// Removes the Trade row, the leg's trade manager and its completing-trigger entry, then
      /// shifts the higher leg ids down. After that, the intraday-id range, the deal description
      /// and the header colours are refreshed to match the smaller table.
      /// </summary>
      void EQ_TradeDivSwap__DeleteTrade(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap_row)
      {
         var tradeDivSwap_Id = tradeDivSwap_row.Id;

         var tradeRow = tradeDivSwap_row.TradeRow;

         // The row is marked deleted first and then removed from the table.
         tradeRow.Delete();
         this.EQ_Trades_DataSet.Trade.RemoveTradeRow(tradeRow);

         // Read before the leg ids are shifted, while the deleted leg's id still maps to its
         // manager.
         var tradeManager = TradeManagers[tradeDivSwap_Id];
         this.MainForm.DeleteTrade(tradeManager, null);
         this.TradeCompletingTrigger.RemoveTrade(tradeDivSwap_Id);

         this.ShiftLegIdsStartingFrom_Down(tradeDivSwap_Id);

         this.TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();
         this.DataRow_DealDescription__Refresh();
         this.EQ_TradeDivSwap__RefreshColumnHeaderForeColors();
      }

      /// <summary>
      /// Rows are copied into a list first, because each delete changes the table, which cannot be
      /// enumerated while it is being modified.
      /// </summary>
      public void EQ_TradeDivSwap__DeleteTrades()
      {
         var allRows = new List<TradeSet_EQ_DataSet.TradeDivSwapRow>();
         foreach (TradeSet_EQ_DataSet.TradeDivSwapRow allRow in this.EQ_Trades_DataSet.TradeDivSwap)
         {
            allRows.Add(allRow);
         }
         if (allRows.Count == 0)
         {
            return;
         }

         foreach (var row in allRows.ToList())
         {
            this.EQ_TradeDivSwap__DeleteTrade(row);
         }
      }

      #endregion

      #endregion //  EQ_TradeDivSwap

      #region EQ_TradeOption

      /// <summary>
      /// A DBNull FX becomes null, and any other value is passed through unchanged.
      /// </summary>
      public static decimal? EQ_TradeOption_Column_FX__AdaptValueToCorrespondingValueInTheTrade(
         TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
      {
         return tradeOption.IsFXNull() ? null : (decimal?)tradeOption.FX;
      }

      /// <summary>
      /// The FX rate is written to the reference rate of whichever AEJ branch of the option
      /// document has an FX feature. The IN branch is checked first and the SH branch only when IN
      /// has none. With no trade node, nothing is written.
      /// </summary>
      void EQ_TradeOption_Column_FX__valueChanged_TradeAdapting(
         TradeManager tradeManager,
         TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
      {
         if (tradeManager.DocumentTypeInstance.__ == null)
         {
            return;
         }

         var fx = EQ_TradeOption_Column_FX__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
         if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._IN_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._IN_._FxFeature_ != null)
         {
            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP_IN_AEJ_FxFeature.ReferenceFxRate);

            tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._IN_._FxFeature_.ReferenceFxRate.ValueDecimal = fx;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
         }
         else if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._SH_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._SH_._FxFeature_ != null)
         {
            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP_IN_AEJ_FxFeature.ReferenceFxRate);

            tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._SH_._FxFeature_.ReferenceFxRate.ValueDecimal = fx;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
         }
      }

      /// <summary>
      /// Runs before a new FX value is accepted. It returns an error text, or null to accept. Null
      /// is accepted, 1.35m returns null, and 0 or -1 returns the message. A value of any type
      /// other than decimal throws, and nothing is checked while a programmatic write is running.
      /// </summary>
      public string EQ_TradeOption_Column_FX__ValueChanging_BusinessLogic(
         TradeSet_EQ_DataSet.TradeOptionRow tradeOption,
         object fxObject)
      {
         if (this.EQ_TradeOption__PerformingBusinessLogic)
         {
            return null;
         }

         decimal? fx;
         if (fxObject == null)
         {
            fx = null;
         }
         else if (fxObject is decimal)
         {
            fx = (decimal)fxObject;
         }
         else
         {
            throw new Exception();
         }

         if (fx.HasValue &&
             fx.Value <= 0)
         {
            return "the 'FX' rate must be a strictly-positive decimal value.";
         }
         return null;
      }

      /// <summary>
      /// Reads FX from the row, or null when the cell is DBNull, and hands it with the row to the
      /// shared FX property to propagate.
      /// </summary>
      void EQ_TradeOption_Column_FX__valueChanged_BusinessLogic(
         TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
      {
         if (this.EQ_TradeOption__PerformingBusinessLogic)
         {
            return;
         }

         decimal? fx;
         if (!thisTradeOption.IsFXNull())
         {
            fx = thisTradeOption.FX;
         }
         else
         {
            fx = null;
         }
         this.EQ_TradeOption_FX.Set_Xml_Propagate_BusinessLogic_Gui_FromRow(fx, thisTradeOption);
      }

      /// <summary>
      /// The row's master agreement (null when DBNull) is written to the SH or IN tail of the
      /// document. The PropertyIdentification names the shared tail field through the matching
      /// subscription, so the updater can attribute the write.
      /// </summary>
      void EQ_TradeOption_Column_MasterAgreement__valueChanged_TradeAdapting(
         TradeManager tradeManager,
         TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
      {
         string masterAgreement;
         if (!tradeOption.IsMasterAgreementNull())
         {
            masterAgreement = tradeOption.MasterAgreement;
         }
         else
         {
            masterAgreement = null;
         }

         // If any level of the master-agreement path is missing, there is nowhere to write, so the
         // method returns without changes.
         if (tradeManager.DocumentTypeInstance._MasterAgreementSelecting_ == null ||
            tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_ == null ||
            tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_._OP_ == null)
         {
            return;
         }

         var masterAgreementSelectingEQ_OP_ =
            tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_._OP_;
         if (masterAgreementSelectingEQ_OP_._SH_ != null)
         {
            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(new ExtensionIdentificationSharedInfo(
                     new SharedInfoExtensionSubscribing[]
                     {
                        this.tradeVariabilityRuleSet._MasterAgreementSelectingEQ_OP_SH.
                           __subscribing__MasterAgreementSelectingTail
                     }),
                  this.tradeVariabilityRuleSet._MasterAgreementSelectingTail.
                     MasterAgreement__Displayed_Version__Value_Code);

            tradeManager.DocumentTypeInstance._MasterAgreementSelecting_
               ._EQ_._OP_._SH_._Tail_.MasterAgreement.Value = masterAgreement;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
         }
         else if (masterAgreementSelectingEQ_OP_._IN_ != null)
         {
            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(new ExtensionIdentificationSharedInfo(
                     new SharedInfoExtensionSubscribing[]
                     {
                        this.tradeVariabilityRuleSet._MasterAgreementSelectingEQ_OP_IN.
                           __subscribing__MasterAgreementSelectingTail
                     }),
                  this.tradeVariabilityRuleSet._MasterAgreementSelectingTail.
                     MasterAgreement__Displayed_Version__Value_Code);

            tradeManager.DocumentTypeInstance._MasterAgreementSelecting_
               ._EQ_._OP_._IN_._Tail_.MasterAgreement.Value = masterAgreement;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
         }
      }

      /// <summary>
      /// Skipped during programmatic writes; otherwise the row's master agreement, null when
      /// DBNull, goes to the shared master-agreement property.
      /// </summary>
      void
      EQ_TradeOption_Column_MasterAgreement__valueChanged_BusinessLogic(
         TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
      {
         if (this.EQ_TradeOption__PerformingBusinessLogic)
         {
            return;
         }

         string masterAgreement;
         if (!thisTradeOption.IsMasterAgreementNull())
         {
            masterAgreement = thisTradeOption.MasterAgreement;
         }
         else
         {
            masterAgreement = null;
         }
         this.EQ_TradeOption_MasterAgreement.Set_Xml_Propagate_BusinessLogic_Gui(masterAgreement);
      }

      /// <summary>
      /// Copies the settlement type, null when DBNull, into the option node of the trade document.
      /// Nothing is written when the trade node or the option node is missing.
      /// </summary>
      void EQ_TradeOption_Column_SettlementType__valueChanged_TradeAdapting(
         TradeManager tradeManager,
         TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
      {
         if (tradeManager.DocumentTypeInstance.__ == null)
         {
            return;
         }

         string settlementType;
         if (!tradeOption.IsSettlementTypeNull())
         {
            settlementType = tradeOption.SettlementType;
         }
         else
         {
            settlementType = null;
         }

         if (tradeManager.DocumentTypeInstance.__._EQ_._OP_ != null)
         {
            this.TradeSetUpdater.UpdatedPropertyIdentification =
               new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP.SettlementType);

            tradeManager.DocumentTypeInstance.__._EQ_._OP_.SettlementType.Value = settlementType;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
         }
      }

      /// <summary>
      /// Same pattern as the master agreement: skipped during programmatic writes, otherwise the
      /// row value is passed to the shared settlement-type property.
      /// </summary>
      void
      EQ_TradeOption_Column_SettlementType__valueChanged_BusinessLogic(
         TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
      {
         if (this.EQ_TradeOption__PerformingBusinessLogic)
         {
            return;
         }

         string settlementType;
         if (!thisTradeOption.IsSettlementTypeNull())
         {
            settlementType = thisTradeOption.SettlementType;
         }
         else
         {
            settlementType = null;
         }
         this.EQ_TradeOption_SettlementType.Set_Xml_Propagate_BusinessLogic_Gui(settlementType);
      }
      #endregion
   }
}
