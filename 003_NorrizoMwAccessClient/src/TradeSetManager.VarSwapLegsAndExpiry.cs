/*
 * Handles the TradeVarSwap table of EQ_Trades_DataSet for a TradeSetManager, keeping each leg row
 * in step with the TradeManager stored under the same leg Id in TradeManagers. User edits reach
 * EQ_TradeVarSwap__columnChanged, which sends each column to a business-logic method and, for most
 * columns, a trade-adapting method that writes into that leg's DocumentTypeInstance. Adding or
 * deleting a leg keeps the Trade row, the TradeVarSwap row, the TradeManagers entry,
 * TradeCompletingTrigger and the leg count aligned. The direction of a leg follows the sign of its
 * Multiplier. Programmatic row writes are wrapped in EQ_TradeVarSwap__PerformingBusinessLogic, and
 * trade writes are wrapped in TradeSetUpdater.UpdatedPropertyIdentification. Underlying lookups
 * and the TradeOption expiry-month check and copy are also kept here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : IDisposable
    {
        #region EQ_TradeVarSwap_Column_LegalEntityADirection_
        /// <summary>
        /// Pushes one direction onto every leg except exceptedTradeVarSwap (null means none is
        /// skipped). Legs with a positive Multiplier get the given direction, legs with a negative
        /// one get the opposite, and zero-Multiplier legs are cleared. For example, with Buys, a
        /// leg with Multiplier -2 becomes "Sells" and one with 3 becomes "Buys". NotDefined
        /// converts to null, which makes _set clear the direction of every leg.
        /// </summary>
        public void EQ_TradeVarSwap_Column_LegalEntityADirection__ComputeAll(EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, TradeSet_EQ_DataSet.TradeVarSwapRow exceptedTradeVarSwap)
        {
            string value_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertEnumToString(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier);
            // The opposite is only looked up when the first value is non-null, so NotDefined gives
            // null for both strings, and _set takes its clearing branch.
            string value_the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = 
                value_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier != null
                ? EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeVarSwap_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
                : null;

            foreach (TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap in EQ_Trades_DataSet.TradeVarSwap)
            {
                // Rows are matched by Id, not by reference, so the excepted leg keeps whatever
                // direction it already holds.
                if (exceptedTradeVarSwap != null && tradeVarSwap.Id == exceptedTradeVarSwap.Id)
                    continue;
                // Each leg is passed both strings, and _set picks between them from that leg's own
                // Multiplier sign.
                EQ_TradeVarSwap_Column_LegalEntityADirection__set(
                    tradeVarSwap,
                    value_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier,
                    value_the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier);
            }
        }

        /// <summary>
        /// Works out the target direction from the Multiplier sign and writes only when the stored
        /// value differs. Rows that already match raise no column change and no header refresh. A
        /// null direction string means "no direction", and DBNull is written for it through
        /// SetLegalEntityADirectionNull.
        /// </summary>
        private void EQ_TradeVarSwap_Column_LegalEntityADirection__set(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, string legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, string the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
        {
            string new_legalEntityADirection_value = null;
            bool perform_legalEntityADirection_value_Update = false;
            if (legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier != null)
            {
                if (tradeVarSwap.Multiplier > 0)
                {
                    // A null cell counts as different, so a positive leg with no direction yet
                    // always receives one.
                    if (tradeVarSwap.IsLegalEntityADirectionNull() || tradeVarSwap.LegalEntityADirection != legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
                    {
                        new_legalEntityADirection_value = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;
                        perform_legalEntityADirection_value_Update = true;
                    }
                }
                else if (tradeVarSwap.Multiplier < 0)
                {
                    // Same test for negative legs against the opposite string. A Multiplier of -1
                    // with "Buys" given and "Buys" stored is rewritten to "Sells".
                    if (tradeVarSwap.IsLegalEntityADirectionNull() || tradeVarSwap.LegalEntityADirection != the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
                    {
                        new_legalEntityADirection_value = the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;
                        perform_legalEntityADirection_value_Update = true;
                    }
                }
                else // if tradeVarSwap.Multiplier == 0
                {
                    // A zero Multiplier has no direction, so any stored value is cleared and an
                    // already-null cell is left alone.
                    if (tradeVarSwap.IsLegalEntityADirectionNull() == false)
                    {
                        new_legalEntityADirection_value = null;
                        perform_legalEntityADirection_value_Update = true;
                    }
                }
            }
            else if (tradeVarSwap.IsLegalEntityADirectionNull() == false)
            {
                new_legalEntityADirection_value = null;
                perform_legalEntityADirection_value_Update = true;
            }

            if (perform_legalEntityADirection_value_Update)
            {
                // ColumnChanged handlers run synchronously inside the setter below, so anything
                // that checks this flag during the write sees it raised; it is lowered right
                // after.
                EQ_TradeVarSwap__PerformingBusinessLogic = true;
                if (new_legalEntityADirection_value != null)
                    tradeVarSwap.LegalEntityADirection = new_legalEntityADirection_value;
                else
                    tradeVarSwap.SetLegalEntityADirectionNull();
                EQ_TradeVarSwap__PerformingBusinessLogic = false;
                // The write may have created or filled the column's only empty cell, so the header
                // colour is recomputed.
                EQ_TradeVarSwap__RefreshColumnHeaderForeColor(nameof(TradeSet_EQ_DataSet.TradeVarSwapRow.LegalEntityADirection));
            }
        }

        /// <summary>
        /// NotDefined maps to null, the "no direction" value the other methods test for. Any enum
        /// value outside the three cases throws.
        /// </summary>
        public string EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirection)
        {
            switch (legalEntityADirection)
            {
                case EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Buys: return "Buys";
                case EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Sells: return "Sells";
                case EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined: return null;
                default: throw new Exception();
            }
        }
        /// <summary>
        /// Inverse of ConvertEnumToString. Matching is case-sensitive, and any string other than
        /// "Buys", "Sells" or null, including "", throws.
        /// </summary>
        public EQ_TradeVarSwap_Column_LegalEntityADirection__Enum EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertStringToEnum(string legalEntityADirection)
        {
            switch (legalEntityADirection)
            {
                case "Buys": return EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Buys;
                case "Sells": return EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Sells;
                case null: return EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined;
                default: throw new Exception();
            }
        }
        /// <summary>
        /// NotDefined is its own opposite, so a leg pair with no direction stays without one.
        /// Values outside the three cases throw.
        /// </summary>
        public EQ_TradeVarSwap_Column_LegalEntityADirection__Enum EQ_TradeVarSwap_Column_LegalEntityADirection__OppositeOf(EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirection)
        {
            switch (legalEntityADirection)
            {
                case EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Buys: return EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Sells;
                case EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Sells: return EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.Buys;
                case EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined: return EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined;
                default: throw new Exception();
            }
        }
        #endregion
        #region EQ_TradeVarSwap_Column_UnderlyingReutersCode

        /// <summary>
        /// Always returns null. Null is the "no error" result in the TradeOption counterpart, so no
        /// Reuters code value is refused here.
        /// </summary>
        public string EQ_TradeVarSwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object underlyingReutersCodeObject)
        {
            return null;
        }

        #endregion
    
        #region EQ_TradeVarSwap legs addition/deletion

        /// <summary>
        /// The new leg takes the highest existing Id plus one: Ids 1, 2 and 3 give 4, and an empty
        /// table gives 1. The count shown in the GUI is raised before the leg exists, and the leg
        /// is then created with Multiplier 1.0 and the short name "Added-Leg 4".
        /// </summary>
        public void EQ_TradeVarSwap__InsertAddedLeg()
        {
            int highestLegId = 0;
            foreach (TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap in EQ_Trades_DataSet.TradeVarSwap)
            {
                if (highestLegId < tradeVarSwap.Id)
                    highestLegId = tradeVarSwap.Id;
            }
            int legId = highestLegId + 1;

            int totalNumberOfLegs = (int)TotalNumberOfTrades;
            totalNumberOfLegs++; // += 1
            TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfLegs);

            // Runs with the new Id before EQ_TradeVarSwap__CreateTrade registers the leg under
            // that Id in TradeManagers.
            ShiftLegIdsStartingFrom_Up(legId);

            string addedLegName = "Added-Leg " + legId;
            EQ_TradeVarSwap__CreateTrade(totalNumberOfLegs, legId, null, addedLegName, 1.0m, BrokerTradeSetId.ValueString);

            // These three calls come after the rows and TradeManager exist, so the refreshed
            // selection, the saved leg Ids and trade keys, and the broker ids all include the new
            // leg.
            MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
            EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
            UpdateBrokerTradeIdsAndLegIds();
        }

        /// <summary>
        /// Mirror of EQ_TradeVarSwap__InsertAddedLeg: the leg count is lowered first, then the leg
        /// is removed, then the same three refreshes run on the reduced set.
        /// </summary>
        public void EQ_TradeVarSwap__DeleteAddedLeg(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwapToBeDeleted)
        {
            int totalNumberOfLegs = (int)TotalNumberOfTrades;
            totalNumberOfLegs--; // -= 1
            TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfLegs);

            EQ_TradeVarSwap__DeleteTrade(tradeVarSwapToBeDeleted);

            MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
            EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
            UpdateBrokerTradeIdsAndLegIds();
        }
        #endregion

        #region EQ_TradeVarSwap__columnChanged

        private void EQ_TradeVarSwap__plugIntoEvents()
        {
            // Each call adds one more subscription, so calling this twice without a disconnect
            // would run the handler twice for every change.
            EQ_Trades_DataSet.TradeVarSwap.ColumnChanged += EQ_TradeVarSwap__columnChanged;
        }

        private void EQ_TradeVarSwap__disconnectFromEvents()
        {
            EQ_Trades_DataSet.TradeVarSwap.ColumnChanged -= EQ_TradeVarSwap__columnChanged;
        }

        /// <summary>
        /// Detaches the handler while the table is cleared and subscribes it again afterwards, so
        /// the row removals reach no business logic.
        /// </summary>
        public void EQ_TradeVarSwap__Reset()
        {
            EQ_TradeVarSwap__disconnectFromEvents();
            EQ_Trades_DataSet.TradeVarSwap.Clear();
            EQ_TradeVarSwap__plugIntoEvents();
        }

        /// <summary>
        /// Runs after every column change of a TradeVarSwap row. It looks up the leg's TradeManager
        /// by row Id and updates the trade-set state when a stored value changed. It then calls the
        /// matching business-logic method and usually a trade-adapting method. Finally it refreshes
        /// all header colours and clears UpdatedPropertyIdentification.
        /// </summary>
        private void EQ_TradeVarSwap__columnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            TradeSet_EQ_DataSet.TradeVarSwapRow rowModified = (TradeSet_EQ_DataSet.TradeVarSwapRow)e.Row;
            System.Data.DataColumn column = e.Column;

            // MWAccess doesn't have to react to the modification of this column triggered
            //   by the TradeFiltering so as to not go into an infinite loop
            if (column == EQ_Trades_DataSet.TradeVarSwap.BrokerSpecificIntradayTradeIdColumn)
            {
                return;
            }

            TradeSet_EQ_DataSet.TradeVarSwapDataTable table = EQ_Trades_DataSet.TradeVarSwap;
            // TradeManagers is keyed by leg Id, the same key EQ_TradeVarSwap__CreateTrade uses in
            // TradeManagers.Add.
            TradeManager tradeManager = TradeManagers[rowModified.Id];

            // Read once before any business logic runs, so later branches, such as ExpiryDate, get
            // the value the user set even if the business logic changes the row.
            object newValue = rowModified[column];
            // Rows that have never been accepted have no Original version. Edits made while
            // EQ_TradeVarSwap__CreateTrade fills a new row, before its AcceptChanges, therefore
            // skip the trade-set state update.
            if (rowModified.HasVersion(System.Data.DataRowVersion.Original))
            {
                object originalValue = rowModified[column, System.Data.DataRowVersion.Original];
                if (newValue != originalValue)
                {
                    TradeSetState__Update();
                }
            }

            if (column == table.IdColumn)
            {
                // The new row Id is copied into BrokerLegId of the document. The cast needs a
                // non-null int, and the identification is set only for the duration of that write.
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerLegId);
                tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerLegId.ValueInteger = (int)newValue;
                TradeSetUpdater.UpdatedPropertyIdentification = null;

            }
            #region LegalEntityADirection

            else if (column == table.LegalEntityADirectionColumn)
            {
                EQ_TradeVarSwap_Column_LegalEntityADirection__valueChanged_BusinessLogic(rowModified);
                EQ_TradeVarSwap_Column_LegalEntityADirection__valueChanged_TradeAdapting(tradeManager, rowModified);
            }
            #endregion
            #region ExpiryDateYear

            else if (column == table.ExpiryDateYearColumn)
            {
                EQ_TradeVarSwap_Column_ExpiryDateYear__valueChanged_BusinessLogic(rowModified);
                EQ_TradeVarSwap_Column_ExpiryDateYear__valueChanged_TradeAdapting(tradeManager, rowModified);

            }
            #endregion
            #region ExpiryDateMonth

            else if (column == table.ExpiryDateMonthColumn)
            {
                EQ_TradeVarSwap_Column_ExpiryDateMonth__valueChanged_BusinessLogic(rowModified);
                EQ_TradeVarSwap_Column_ExpiryDateMonth__valueChanged_TradeAdapting(tradeManager, rowModified);

            }
            #endregion
            #region ExpiryDate

            else if (column == table.ExpiryDateColumn)
            {
                // The business logic reports whether the day was moved to the next business day,
                // and the trade-adapting step receives that flag together with the value read
                // before the business logic ran.
                bool expiryDateDayIsAdjustedToTheNextBusinessDay = EQ_TradeVarSwap_Column_ExpiryDate__valueChanged_BusinessLogic(rowModified);
                EQ_TradeVarSwap_Column_ExpiryDate__valueChanged_TradeAdapting(tradeManager, rowModified, newValue, expiryDateDayIsAdjustedToTheNextBusinessDay);
            }
            #endregion
            #region Multiplier

            else if (column == table.MultiplierColumn)
            {
                // Multiplier has business logic only; nothing is written into the trade from this
                // branch.
                EQ_TradeVarSwap_Column_Multiplier__valueChanged_BusinessLogic(rowModified);
            }
            #endregion
            #region VegaNotional

            else if (column == table.VegaNotionalColumn)
            {
                EQ_TradeVarSwap_Column_VegaNotional__valueChanged_BusinessLogic(rowModified);
                EQ_TradeVarSwap_Column_VegaNotional__valueChanged_TradeAdapting(tradeManager, rowModified);
            }
            #endregion
            #region VolatilityStrike

            else if (column == table.VolatilityStrikeColumn)
            {
                EQ_TradeVarSwap_Column_VolatilityStrike__valueChanged_BusinessLogic(rowModified);
                EQ_TradeVarSwap_Column_VolatilityStrike__valueChanged_TradeAdapting(tradeManager, rowModified);
            }
            #endregion

            // All five tracked headers are refreshed after every handled change, including changes
            // to columns those headers do not show.
            EQ_TradeVarSwap__RefreshColumnHeaderForeColors();
            // Cleared again so no branch can leave an identification set for unrelated later
            // writes.
            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        private TradeSet_EQ_DataSet.TradeVarSwapRow EQ_TradeVarSwap__findByBrokerSpecificIntradayTradeId()
        {
            // Convert.ToInt32 throws when the current value is not numeric. A typed FindBy returns
            // null when no row has that id.
            return EQ_Trades_DataSet.TradeVarSwap.FindByBrokerSpecificIntradayTradeId(Convert.ToInt32(BrokerSpecificIntradayTradeId.Value));
        }

        /// <summary>
        /// Linear scan that returns the first row with the given Id, or null when none matches.
        /// </summary>
        public TradeSet_EQ_DataSet.TradeVarSwapRow EQ_TradeVarSwap__SearchById(int id)
        {
            foreach (TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwapItem in EQ_Trades_DataSet.TradeVarSwap)
            {
                if (tradeVarSwapItem.Id == id)
                    return tradeVarSwapItem;
            }
            return null;
        }

        #endregion

        #region EQ_TradeVarSwap leg addition/deletion

        /// <summary>
        /// Only these five columns have their header colour maintained; ExpiryDateYear and
        /// ExpiryDateMonth are not among them.
        /// </summary>
        public void EQ_TradeVarSwap__RefreshColumnHeaderForeColors()
        {
            TradeSet_EQ_DataSet.TradeVarSwapDataTable tradeVarSwap = EQ_Trades_DataSet.TradeVarSwap;
            EQ_TradeVarSwap__RefreshColumnHeaderForeColor(tradeVarSwap.LegalEntityADirectionColumn.ColumnName);
            EQ_TradeVarSwap__RefreshColumnHeaderForeColor(tradeVarSwap.MultiplierColumn.ColumnName);
            EQ_TradeVarSwap__RefreshColumnHeaderForeColor(tradeVarSwap.ExpiryDateColumn.ColumnName);
            EQ_TradeVarSwap__RefreshColumnHeaderForeColor(tradeVarSwap.VolatilityStrikeColumn.ColumnName);
            EQ_TradeVarSwap__RefreshColumnHeaderForeColor(tradeVarSwap.VegaNotionalColumn.ColumnName);
        }

        /// <summary>
        /// A cell counts as empty when its ToString is "", which covers DBNull as well as an empty
        /// string. Select() with no filter returns current rows only, so deleted rows are not
        /// checked. The loop stops at the first empty cell and passes the result to MainForm.
        /// </summary>
        public void EQ_TradeVarSwap__RefreshColumnHeaderForeColor(string columnName)
        {
            bool containsNull = false;
            foreach (var tradeVarSwap in EQ_Trades_DataSet.TradeVarSwap.Select())
            {
                if (((TradeSet_EQ_DataSet.TradeVarSwapRow)tradeVarSwap)[columnName].ToString() == "")
                {
                    containsNull = true;
                    break;
                }
            }
            MainForm.EQ_TradeVarSwap__RefreshColumnHeaderForeColor(columnName, containsNull);
        }

        /// <summary>
        /// A leg's read-only status is derived from the displayed TradeState string through
        /// TradeStates.
        /// </summary>
        private static bool EQ_TradeVarSwap__isReadOnly(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            return TradeStates.ComputeIsReadOnlyFromTradeState(TradeStates.ConvertStringToTradeState_Displayed(tradeVarSwap.TradeState));
        }

        /// <summary>
        /// Builds one leg end to end. It creates the TradeManager, registers it under legId, and
        /// records its intraday id. It then adds the leg to TradeCompletingTrigger, fills the
        /// parties, and sets the product type, Reuters code and master agreement when possible.
        /// Last, it adds an accepted Trade row and a TradeVarSwap row linked by
        /// BrokerSpecificIntradayTradeId. Auto-focus on new grid rows is switched off for the whole
        /// build and switched back on at the end.
        /// </summary>
        public TradeManager EQ_TradeVarSwap__CreateTrade(int totalNumberOfLegs, int legId, string longLegName, string shortLegName, decimal legMultiplier, string brokerTradeSetId)
        {
            MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(false);
            // create the new Trade (represented by a DocumentTypeInstance) that will be modifed during the edition
            TradeManager newTrade = MainForm.CreateNewTrade(UtsDeal);
            newTrade.BuildDocumentTypeInstance(MainForm, TradeSetUpdater, withControls: false, isNewTrade: true);
            TradeManagers.Add(legId, newTrade);

            LegIds_BrokerSpecificIntradayTradeIds[legId] = newTrade.Info__BrokerSpecificIntradayTradeId;

            TradeCompletingTrigger.AddTrade(legId);

            PopulateYesPartyAPartyB(totalNumberOfLegs, legId, brokerTradeSetId, newTrade);

            // Update the default values relative to the Underlying part of the DocumentTypeInstance
            // when the Underlying is available (at the creation of the TradeManager)
            string productTypeName = null;
            // With no underlying, productTypeName stays null. The document then gets no product
            // type and the trigger is not told one is defined.
            if (UnderlyingRow != null)
            {
                // The code is chosen by whether the underlying has share rows; an underlying
                // without share rows takes the second code.
                if (IsUnderlyingShare)
                    productTypeName = MainForm.TraderActivity_EQDataSet.ProductType.FindByCode("ESVS").Name;
                else
                    productTypeName = MainForm.TraderActivity_EQDataSet.ProductType.FindByCode("EIVS").Name;
            }

            if (productTypeName != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting.ProductTypeName);
                newTrade.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value = productTypeName;
                TradeSetUpdater.UpdatedPropertyIdentification = null;

                TradeCompletingTrigger.SetIsProductTypeNameDefined(legId, true);

                // The Reuters code and master agreement are copied only when a product type was
                // set and the document has the EQ master-agreement section; the Options page's
                // agreement only when it is in the leg's own list.
                if (string.IsNullOrEmpty(UnderlyingReutersCode) == false &&
                    newTrade.DocumentTypeInstance._MasterAgreementSelecting_ != null &&
                    newTrade.DocumentTypeInstance._MasterAgreementSelecting_._EQ_ != null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._MasterAgreementSelectingEQ.ReutersCode);
                    newTrade.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode.Value = UnderlyingReutersCode;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;

                    // The null-conditional with == true makes a missing item list count as "not
                    // contained", so the agreement is only copied when it is non-empty and listed.
                    if (string.IsNullOrEmpty(EQ_TradeOption_MasterAgreement?.ValueString) == false &&
                        newTrade.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.GetItemList()?.Contains(EQ_TradeOption_MasterAgreement.ValueString) == true)
                    {
                        newTrade.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.Value = EQ_TradeOption_MasterAgreement.ValueString;
                    }
                }
            }

            // The Trade row is added first and the TradeVarSwap row copies its
            // BrokerSpecificIntradayTradeId. EQ_TradeVarSwap__DeleteTrade later reaches this row
            // through TradeVarSwapRow.TradeRow.
            TradeSet_EQ_DataSet.TradeRow tradeRow_created = EQ_Trades_DataSet.Trade.NewTradeRow();
            tradeRow_created.BrokerSpecificIntradayTradeId = newTrade.Info__BrokerSpecificIntradayTradeId;
            tradeRow_created.Id = legId;
            tradeRow_created.TradeState = TradeStates.ConvertTradeStateToString_Displayed(TradeState.Created);
            EQ_Trades_DataSet.Trade.AddTradeRow(tradeRow_created);
            // Accepting right away leaves the Trade row Unchanged instead of Added.
            tradeRow_created.AcceptChanges();

            // The flag stays raised while the new row is added and its Name, Multiplier and
            // direction are written, since each write raises EQ_TradeVarSwap__columnChanged.
            EQ_TradeVarSwap__PerformingBusinessLogic = true;
            TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwapRow_created = EQ_Trades_DataSet.TradeVarSwap.NewTradeVarSwapRow();
            tradeVarSwapRow_created.BrokerSpecificIntradayTradeId = tradeRow_created.BrokerSpecificIntradayTradeId;
            EQ_Trades_DataSet.TradeVarSwap.AddTradeVarSwapRow(tradeVarSwapRow_created);
            tradeVarSwapRow_created.Name = shortLegName;
            tradeVarSwapRow_created.Multiplier = legMultiplier;

            // A direction is applied only when ComputeFromTheLegs returns true. It goes through
            // the same sign rule as ComputeAll, so with Multiplier 1.0 the new leg takes the
            // computed direction itself and -1.0 would take its opposite.
            if (EQ_TradeVarSwap_Column_LegalEntityADirection__ComputeFromTheLegs(tradeVarSwapRow_created, out EQ_TradeVarSwap_Column_LegalEntityADirection__Enum computedLegalEntityADirection))
            {
                EQ_TradeVarSwap_Column_LegalEntityADirection__set(tradeVarSwapRow_created, EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertEnumToString(computedLegalEntityADirection), EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeVarSwap_Column_LegalEntityADirection__OppositeOf(computedLegalEntityADirection)));
            }
            // After this the row has an Original version, so later user edits are compared against
            // these values in the column-change handler.
            tradeVarSwapRow_created.AcceptChanges();
            EQ_TradeVarSwap__PerformingBusinessLogic = false;

            TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();
            MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(true);

            return newTrade;
        }

        private void EQ_TradeVarSwap__DeleteTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwapRow)
        {
            // The Id and Trade row are read before anything is deleted, because a deleted
            // DataRow's current values can no longer be read.
            int legId = tradeVarSwapRow.Id;
            TradeSet_EQ_DataSet.TradeRow tradeRow_toBeDeleted = tradeVarSwapRow.TradeRow;
            // Delete followed by RemoveTradeRow takes the row out of the table instead of leaving
            // it tracked as a pending deletion.
            tradeRow_toBeDeleted.Delete();
            EQ_Trades_DataSet.Trade.RemoveTradeRow(tradeRow_toBeDeleted);

            TradeManager tradeManager_toBeDeleted = TradeManagers[legId];
            MainForm.DeleteTrade(tradeManager_toBeDeleted, null);

            TradeCompletingTrigger.RemoveTrade(legId);
            // The TradeManager and trigger entry are removed under the old Id first; only then are
            // the Ids above it shifted down.
            ShiftLegIdsStartingFrom_Down(legId);

            TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();
            DataRow_DealDescription__Refresh();
            EQ_TradeVarSwap__RefreshColumnHeaderForeColors();
        }


        /// <summary>
        /// Deletes every leg one at a time through EQ_TradeVarSwap__DeleteTrade, so each deletion
        /// also shifts the remaining Ids and refreshes state. An empty table returns without doing
        /// anything.
        /// </summary>
        public void EQ_TradeVarSwap__DeleteTrades()
        {
            var allTradeVarSwaps = new List<TradeSet_EQ_DataSet.TradeVarSwapRow>();
            foreach (TradeSet_EQ_DataSet.TradeVarSwapRow item in EQ_Trades_DataSet.TradeVarSwap)
            {
                allTradeVarSwaps.Add(item);
            }

            if (allTradeVarSwaps.Count == 0)
                return;

            // allTradeVarSwaps without 'allTradeVarSwaps.ToList()'
            // leads to "System.Data.DeletedRowInaccessibleException: 'Deleted row information cannot be accessed through the row.'" 
            // because the first removal causes the change of the 'allTradeVarSwaps' so as to not containing the row reference that deleted
            // and then when the next reference occurs on a DataRow that is not contained anymore in the 'allTradeVarSwaps'
            // so the exceptionm occurs.
            foreach (TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwapRow in allTradeVarSwaps.ToList())
            {
                EQ_TradeVarSwap__DeleteTrade(tradeVarSwapRow);
            }
        }

        #endregion


        #region Underlying

        public Equity.UnderlyingRow UnderlyingRow => EQ_Underlying_ReutersCode.UnderlyingRow;
        /// <summary>
        /// Gives "" instead of null when no underlying is set, so callers can test it with
        /// string.IsNullOrEmpty.
        /// </summary>
        public string UnderlyingReutersCode => UnderlyingRow == null ? "" : UnderlyingRow.ReutersCode;

        /// <summary>
        /// null when no underlying is set, true when it has at least one share row, false
        /// otherwise.
        /// </summary>
        public bool? Underlying_TrueForShare_FalseForIndex_NullForNotDefined
        {
            get
            {
                if (UnderlyingRow == null)
                    return null;
                return UnderlyingRow.GetShareRows().Length > 0;
            }
        }
        /// <summary>
        /// No underlying counts as not a share. Together with IsUnderlyingIndex, both are false
        /// when nothing is defined and exactly one is true otherwise.
        /// </summary>
        public bool IsUnderlyingShare => Underlying_TrueForShare_FalseForIndex_NullForNotDefined.GetValueOrDefault();
        public bool IsUnderlyingIndex => Underlying_TrueForShare_FalseForIndex_NullForNotDefined == false;

        /// <summary>
        /// These two read UnderlyingRow directly and therefore need an underlying to be set.
        /// </summary>
        public string UnderlyingAreaCode => EQ_Underlying_ReutersCode.UnderlyingRow.ExchangeRow.AreaCode;
        public string UnderlyingExchangeCode => EQ_Underlying_ReutersCode.UnderlyingRow.ExchangeCode;

        #region Expiry

        /// <summary>
        /// Needs a defined underlying, since .Value on a null nullable throws. An index underlying
        /// gets the exchange's index option code and a share underlying gets the share option code.
        /// </summary>
        public string GetExpiryDayInMonthCode()
        {
            Equity.ExchangeRow exchangeRow = UnderlyingRow.ExchangeRow;
            if (Underlying_TrueForShare_FalseForIndex_NullForNotDefined.Value == false)
                return exchangeRow.IndexOptionExpiryDayInMonthCode;
            return exchangeRow.ShareOptionExpiryDayInMonthCode;
        }
        public bool IsUnderlyingInAsia
        {
            get
            {
                var underlyingAreaCode = UnderlyingAreaCode;
                // True only for the two listed area codes; a null area code gives false.
                return underlyingAreaCode != null && (underlyingAreaCode == "JP" || underlyingAreaCode == "AEJ");
            }
        }
        #endregion

        #endregion


        #region EQ_TradeOption
        #region EQ_TradeOption_Column_ExpiryDateMonth_
        public static int? EQ_TradeOption_Column_ExpiryDateMonth__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            // Turns a DBNull month into null so callers can use HasValue instead of checking the
            // column.
            return tradeOption.IsExpiryDateMonthNull() ? (int?)null : tradeOption.ExpiryDateMonth;
        }

        /// <summary>
        /// Returns an error message to refuse the new month, or null to accept it. All checks are
        /// skipped while EQ_TradeOption__PerformingBusinessLogic is raised. A month is refused when
        /// it is outside 1 to 12, or earlier than the creation month in the creation year. With
        /// creation month 5 in the same year, 4 is refused, and 5 is refused only if its computed
        /// expiry falls before the creation day.
        /// </summary>
        public string EQ_TradeOption_Column_ExpiryDateMonth__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object expiryDateMonthObject)
        {
            if (EQ_TradeOption__PerformingBusinessLogic)
                return null;
            
            if (expiryDateMonthObject != null)
            {
                int intExpiryDateMonth = (int)expiryDateMonthObject;
                if (intExpiryDateMonth < 1 || intExpiryDateMonth > 12)
                    return "The 'Month' value must be between 1 et 12.";

                if (!tradeOption.IsExpiryDateYearNull())
                {
                    int intExpiryDateYear = tradeOption.ExpiryDateYear;
                    // The creation date parts are stored as strings and parsed with the invariant
                    // culture; a non-numeric part throws.
                    int intValueCreationDateYear = int.Parse(CreationDateYear, System.Globalization.CultureInfo.InvariantCulture);

                    if (intValueCreationDateYear == intExpiryDateYear)
                    {
                        int intCreationDateMonth = int.Parse(CreationDateMonth, System.Globalization.CultureInfo.InvariantCulture);
                        if (intExpiryDateMonth < intCreationDateMonth)
                        {
                            return "This 'Month' value must be greater or equal to the month value of the creation date (" + intCreationDateMonth + ")";
                        }
                        else if (intExpiryDateMonth == intCreationDateMonth && UnderlyingRow != null)
                        {
                            int intCreationDateDay = int.Parse(CreationDateDay, System.Globalization.CultureInfo.InvariantCulture);
                            DateTime creationDate;
                            creationDate = new DateTime(intValueCreationDateYear, intCreationDateMonth, intCreationDateDay);
                            Equity.ExchangeRow exchangeRow = UnderlyingRow.ExchangeRow;
                            // The exchange holidays and its holiday direction rule feed the expiry
                            // calculation, so a holiday can move the expiry day before or past the
                            // creation day.
                            var underlyingExchangeHolidays = exchangeRow.GetHolidayRows().Select((Equity.HolidayRow item) => item.Date).ToList();
                            var expiryDate = EquityListedDerivativeExpiryCalculator.Compute(intExpiryDateYear, intExpiryDateMonth, GetExpiryDayInMonthCode(), underlyingExchangeHolidays, exchangeRow.ExpiryDirectionIfHoliday);
                            if (expiryDate < creationDate)
                            {
                                return "The 'Month' value must be greater than the month value of the creation date (" + intCreationDateMonth + ")";
                            }
                        }
                    }
                }

            }

            // Checked even when the new month is null. Under mono-expiry the month is shared by
            // all legs, so one read-only leg blocks the change.
            if (EQ_TradeOption_MonoExpiry.ValueBoolean && EQ_DataSet__hasOneLegInReadOnlyAtLeast())
                return "This 'Month' value cannot be changed because this would imply the modifying of the 'Month' value of an other sibling Leg (1 at least) that is in the Read-Only mode.";

            return null;
        }

        /// <summary>
        /// Copies the row's expiry month into the trade's listed expiry entry. It first makes
        /// HasListedExpiryDateEntry agree with the row: the flag is cleared when the month is
        /// empty, and set only when both month and year exist. It then fills an empty trade year
        /// and always writes the month. Documents without a __ block are skipped.
        /// </summary>
        private void EQ_TradeOption_Column_ExpiryDateMonth__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            int? valueInTheTrade = EQ_TradeOption_Column_ExpiryDateMonth__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
            TradeVariability.__EQ_OP_ trade__EQ_OP = tradeManager.DocumentTypeInstance.__._EQ_._OP_;

            // this first block is for the case where the Equity block was not completed with a value inside but which is now the case
            // then we provide the same value for the Equity block
            if (trade__EQ_OP.HasListedExpiryDateEntry.ValueBoolean && !valueInTheTrade.HasValue)
            {
                // If the flag is set while the month is now empty, the flag is dropped. This also
                // keeps the final block from reaching valueInTheTrade.Value on a null month.
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.HasListedExpiryDateEntry);
                trade__EQ_OP.HasListedExpiryDateEntry.ValueBoolean = false;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            else if (!trade__EQ_OP.HasListedExpiryDateEntry.ValueBoolean && valueInTheTrade.HasValue)
            {
                // if the ' EQ_TradeOption_Column_ExpiryDateYear_' is ready to provide its value then we can set the HasListedExpiryDateEntry to true
                // in the trade
                if (EQ_TradeOption_Column_ExpiryDateYear__AdaptValueToCorrespondingValueInTheTrade(tradeOption).HasValue)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.HasListedExpiryDateEntry);
                    trade__EQ_OP.HasListedExpiryDateEntry.ValueBoolean = true;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }

            if (trade__EQ_OP.HasListedExpiryDateEntry.ValueBoolean)
            {
                int? valueInTheTrade_year = EQ_TradeOption_Column_ExpiryDateYear__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
                // The year is written only when the trade has none, so an existing trade year is
                // kept even if it differs from the row. It is padded to four digits.
                if (string.IsNullOrEmpty(trade__EQ_OP._ListedExpiryDateEntry_.ExpiryYear.Value) && valueInTheTrade_year.HasValue)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryYear);
                    trade__EQ_OP._ListedExpiryDateEntry_.ExpiryYear.Value = valueInTheTrade_year.Value.ToString("D4");
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }

                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryMonth);
                // The month is padded to two digits, so 3 is written as "03". It is reached only
                // when the flag is set, and the first branch guarantees a month exists then.
                trade__EQ_OP._ListedExpiryDateEntry_.ExpiryMonth.Value = valueInTheTrade.Value.ToString("D2");
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
        }
        #endregion
        #endregion
    }
}
