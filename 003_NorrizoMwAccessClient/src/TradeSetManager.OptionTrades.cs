/*
 * Creates, deletes and configures the option legs of an equity trade set. Each leg pairs a
 * TradeManager, kept in TradeManagers under its leg id, with a Trade row and a TradeOption row in
 * EQ_Trades_DataSet, and the TradeCompletingTrigger tracks the same leg ids. Creating a leg
 * registers the manager and fills the new TradeOption row with defaults taken from the underlying,
 * from the tab controls and from the other legs. Deleting a leg first takes its share out of the
 * price and payment totals, then drops the rows, the manager and the trigger entry before the
 * remaining leg ids are shifted down. The tab configuration shows, hides and locks controls and
 * grid columns by underlying area code, share or index underlying, and derivative type. Smaller
 * helpers convert between price and percentage, pick the hedge level, build the trade-set file
 * paths and look up managers.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;


namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : IDisposable
    {
        /// <summary>
        /// Returns the percent-input node of a share option document, or null when the document has
        /// neither an AEJ nor a JP share branch. The AEJ branch is returned as it is, so it may
        /// itself be null. On the JP branch, when the nested input is absent, the method sets the
        /// EquityOptionPercentInput flag to true and then reads the nested input again. It expects
        /// the nested input to exist after that assignment.
        /// </summary>
        public static TradeVariability.__EQ_OP_SH_EquityOptionPercentInput_ EQ_TradeOption__Find__EQ_OP_SH_EquityOptionPercentInput_(TradeManager tradeManager)
        {
            if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._AEJ_ != null)
            {
                return tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._AEJ_._EquityOptionPercentInput_;
            }
            if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._JP_ != null)
            {
                if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._JP_._EquityOptionPercentInput_ != null)
                {
                    return tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._JP_._EquityOptionPercentInput_._EquityOptionPercentInput_;
                }
                tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._JP_.EquityOptionPercentInput.ValueBoolean = true;
                return tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._JP_._EquityOptionPercentInput_._EquityOptionPercentInput_;
            }
            return null;
        }

        /// <summary>
        /// Turns the displayed TradeState string of the row into a TradeState, then derives
        /// read-only from that state.
        /// </summary>
        static bool EQ_TradeOption__isReadOnly(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            TradeVariability.TradeState tradeState = TradeVariability.TradeStates.ConvertStringToTradeState_Displayed(tradeOption.TradeState);
            return TradeVariability.TradeStates.ComputeIsReadOnlyFromTradeState(tradeState);
        }

        /// <summary>
        /// Reports the underlying kind of the whole trade set: null when no underlying row is
        /// chosen, true for a share, false for an index. Throws when an underlying row exists but
        /// is neither a share nor an index.
        /// </summary>
        bool? EQ_TradeOption__true_for_SH__false_for_IN__null_if_not_defined(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            if (UnderlyingRow == null)
            {
                return null;
            }
            if (IsUnderlyingShare)
            {
                return true;
            }
            if (IsUnderlyingIndex)
            {
                return false;
            }
            throw new Exception();
        }

        /// <summary>
        /// Keeps price and price percentage consistent against the given hedge level. When only the
        /// price is set, the percentage is computed from it; when only the percentage is set, the
        /// price is computed. When both are set, the percentage is recomputed from the price, so
        /// the price wins. When neither is set, nothing changes.
        /// </summary>
        public void EQ_TradeOption__ComputePriceOrPricePercentage_FromHedgeLevelCash(decimal? hedgeLevelCash)
        {
            if (EQ_TradeOption_PricePercentage.ValueDecimal == null && EQ_TradeOption_Price.ValueDecimal != null)
            {
                EQ_TradeOption_PricePercentage.ComputeFromPrice(hedgeLevelCash);
            }
            else
            {
                if (EQ_TradeOption_PricePercentage.ValueDecimal != null && EQ_TradeOption_Price.ValueDecimal == null)
                {
                    EQ_TradeOption_Price.ComputeFromPricePercentage(hedgeLevelCash);
                }
                else
                {
                    if (EQ_TradeOption_PricePercentage.ValueDecimal != null && EQ_TradeOption_Price.ValueDecimal != null)
                    {
                        EQ_TradeOption_PricePercentage.ComputeFromPrice(hedgeLevelCash);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the level that prices are expressed against: HedgeLevel for a share underlying and
        /// ImpliedLevel for an index underlying. Returns null when that column is DB-null or when
        /// the underlying is neither kind.
        /// </summary>
        decimal? EQ_TradeOption_GetHedgeLevelCash(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            if (IsUnderlyingShare)
            {
                if (!tradeOption.IsHedgeLevelNull())
                {
                    return tradeOption.HedgeLevel;
                }
                else
                {
                    return null;
                }
            }
            else if (IsUnderlyingIndex)
            {
                if (!tradeOption.IsImpliedLevelNull())
                {
                    return tradeOption.ImpliedLevel;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Adds one option leg under legId and returns its new TradeManager. Grid auto-focus on new
        /// rows is switched off while the rows are built and switched back on at the end.
        /// </summary>
        public TradeManager EQ_TradeOption__CreateTrade(int totalNumberOfLegs, int legId, string legDerivativeType, string longLegName, string shortLegName, decimal legMultiplier, long? numberOfOptions, bool isPriceEqualToZero, bool belongsToStrategy, bool belongsToDeltaCrossSynthetic, string brokerTradeSetId)
        {
            int fxYenToAnyOtherCurrency = 1;
            MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(false);

            // The manager is registered in TradeManagers, in the leg-id map and in the completion
            // trigger before any rows exist. The steps below look the leg up by legId.
            TradeManager tradeManager = MainForm.CreateNewTrade(UtsDeal);
            tradeManager.BuildDocumentTypeInstance(MainForm, TradeSetUpdater, false, true);
            TradeManagers.Add(legId, tradeManager);
            LegIds_BrokerSpecificIntradayTradeIds[legId] = tradeManager.Info__BrokerSpecificIntradayTradeId;
            TradeCompletingTrigger.AddTrade(legId);

            PopulateYesPartyAPartyB(totalNumberOfLegs, legId, brokerTradeSetId, tradeManager);
            // ESOP is chosen for a share underlying and EIOP for any other underlying. With no
            // underlying row, no product type is set and the master agreement block is skipped.
            string productTypeName = null;
            if (UnderlyingRow != null)
            {
                if (IsUnderlyingShare)
                {
                    productTypeName = MainForm.TraderActivity_EQDataSet.ProductType.FindByCode("ESOP").Name;
                }
                else
                {
                    productTypeName = MainForm.TraderActivity_EQDataSet.ProductType.FindByCode("EIOP").Name;
                }
            }

            if (productTypeName != null)
            {
                // The updated-property identification is set only around the assignment and
                // cleared again afterwards. This ties exactly this one change to the product type
                // name property.
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting.ProductTypeName);
                tradeManager.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value = productTypeName;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
                TradeCompletingTrigger.SetIsProductTypeNameDefined(legId, true);

                // The Reuters code is copied into the document only when the document has an EQ
                // master-agreement branch. The master agreement chosen on the tab is copied as
                // well, but only when it is not empty.
                if (!string.IsNullOrEmpty(this.UnderlyingReutersCode))
                {
                    if (tradeManager.DocumentTypeInstance._MasterAgreementSelecting_ != null)
                    {
                        if (tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_ != null)
                        {
                            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._MasterAgreementSelectingEQ.ReutersCode);
                            tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode.Value = UnderlyingReutersCode;
                            TradeSetUpdater.UpdatedPropertyIdentification = null;
                            if (!string.IsNullOrEmpty(EQ_TradeOption_MasterAgreement?.ValueString))
                            {
                                tradeManager.DocumentTypeInstance._MasterAgreementSelecting_._Tail_.MasterAgreement.Value = EQ_TradeOption_MasterAgreement.ValueString;
                            }
                        }
                    }
                }
            }

            // The Trade row starts as NotPecuniarilyDone under the leg id. AcceptChanges marks the
            // newly added row as unchanged in the data set.
            TradeSet_EQ_DataSet.TradeRow tradeRow = EQ_Trades_DataSet.Trade.NewTradeRow();
            tradeRow.BrokerSpecificIntradayTradeId = tradeManager.Info__BrokerSpecificIntradayTradeId;
            tradeRow.Id = legId;
            tradeRow.TradeState = TradeVariability.TradeStates.ConvertTradeStateToString_Displayed(TradeVariability.TradeState.NotPecuniarilyDone);
            EQ_Trades_DataSet.Trade.AddTradeRow(tradeRow);
            tradeRow.AcceptChanges();

            // The flag is raised while the new row is filled. Several blocks below raise and lower
            // it around their own assignments, and it is lowered one final time after
            // AcceptChanges.
            EQ_TradeOption__PerformingBusinessLogic = true;
            TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow = EQ_Trades_DataSet.TradeOption.NewTradeOptionRow();
            tradeOptionRow.BrokerSpecificIntradayTradeId = tradeRow.BrokerSpecificIntradayTradeId;
            EQ_Trades_DataSet.TradeOption.AddTradeOptionRow(tradeOptionRow);
            tradeOptionRow.Name = shortLegName;
            tradeOptionRow.BelongsToDeltaCrossSynthetic = belongsToDeltaCrossSynthetic;
            tradeOptionRow.BelongsToStrategy = belongsToStrategy;
            tradeOptionRow.Multiplier = legMultiplier;

            // When the document already has an EQ option branch, it is adapted to the derivative
            // type at once.
            if (legDerivativeType != null)
            {
                tradeOptionRow.DerivativeType = legDerivativeType;

                if (tradeManager.DocumentTypeInstance.__ != null)
                {
                    if (tradeManager.DocumentTypeInstance.__._EQ_._OP_ != null)
                    {
                        EQ_TradeOption_Column_DerivativeType__valueChanged_TradeAdapting(tradeManager, tradeOptionRow);
                    }
                }
            }

            // The leg's direction is derived from the legs already present. When one can be
            // derived, it is stored together with its opposite and the current delta percent.
            if (EQ_TradeOption_Column_LegalEntityADirection__ComputeFromTheLegs(tradeOptionRow, out EQ_TradeOption_Column_LegalEntityADirection__Enum addedTradeLegalEntityADirection))
            {
                EQ_TradeOption_Column_LegalEntityADirection__set(tradeOptionRow, EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(addedTradeLegalEntityADirection),
                    EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeOption_Column_LegalEntityADirection__OppositeOf(addedTradeLegalEntityADirection)), EQ_TradeOption_DeltaPercent.ValueDecimal);
            }

            // An explicit number of options wins. Without one, a zero multiplier together with a
            // quantity on the tab gives zero options. Otherwise the column stays unset.
            if (numberOfOptions != null)
            {
                EQ_TradeOption__PerformingBusinessLogic = true;
                tradeOptionRow.NumberOfOptions = (long)numberOfOptions;
                EQ_TradeOption__PerformingBusinessLogic = false;
            }
            else
            {
                if (legMultiplier == 0)
                {
                    long? quantity = EQ_TradeOption_Quantity.ValueLong;
                    if (quantity != null)
                    {
                        EQ_TradeOption__PerformingBusinessLogic = true;
                        tradeOptionRow.NumberOfOptions = 0;
                        EQ_TradeOption__PerformingBusinessLogic = false;
                    }
                }
            }

            // In mono-expiry mode, the new leg copies its expiry from the other legs. ExpiryDate
            // is taken from every other row that has one, so the last such row wins. Year and
            // month are only filled while they are still empty. The loop stops once all three are
            // set. Example: row A has only a date and row B has a year and a month. The result is
            // A's date with B's year and month, and the loop breaks at B.
            if (EQ_TradeOption_MonoExpiry.ValueBoolean)
            {
                foreach (TradeSet_EQ_DataSet.TradeOptionRow tradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (tradeOption.Id != tradeOptionRow.Id)
                    {
                        if (!tradeOption.IsExpiryDateNull())
                        {
                            tradeOptionRow.ExpiryDate = tradeOption.ExpiryDate;
                        }
                        if (tradeOptionRow.IsExpiryDateYearNull())
                        {
                            if (!tradeOption.IsExpiryDateYearNull())
                            {
                                tradeOptionRow.ExpiryDateYear = tradeOption.ExpiryDateYear;
                            }
                        }
                        if (tradeOptionRow.IsExpiryDateMonthNull())
                        {
                            if (!tradeOption.IsExpiryDateMonthNull())
                            {
                                tradeOptionRow.ExpiryDateMonth = tradeOption.ExpiryDateMonth;
                            }
                        }
                        if (!tradeOptionRow.IsExpiryDateNull())
                        {
                            if (!tradeOptionRow.IsExpiryDateYearNull())
                            {
                                if (!tradeOptionRow.IsExpiryDateMonthNull())
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // A zero price sets the per-option price to zero. The percentage is also set to zero,
            // but only when an implied level is present to express it against.
            if (isPriceEqualToZero == true)
            {
                EQ_TradeOption__PerformingBusinessLogic = true;
                tradeOptionRow.PricePerOption = 0;
                if (!tradeOptionRow.IsImpliedLevelNull())
                {
                    EQ_TradeOption__PerformingBusinessLogic = true;
                    tradeOptionRow.PricePerOptionPercentage = 0;
                    EQ_TradeOption__PerformingBusinessLogic = false;
                }
                EQ_TradeOption__PerformingBusinessLogic = false;
            }

            // The option currency comes from the document's EQ option branch. It becomes null when
            // the document has no such branch.
            tradeOptionRow.PricePerOptionCurrency = tradeManager.DocumentTypeInstance.__?._EQ_._OP_.PricePerOptionCurrency.Value;
            // For the AEJ area, the strike currency is read from the share or the index branch of
            // the document, following the underlying kind.
            if (this.UnderlyingAreaCode == "AEJ")
            {
                if (this.Underlying_TrueForShare_FalseForIndex_NullForNotDefined.Value)
                {
                    tradeOptionRow.StrikeCurrency = tradeManager.DocumentTypeInstance.__?._EQ_._OP_._SH_.StrikeCurrency.Value;
                }
                else
                {
                    tradeOptionRow.StrikeCurrency = tradeManager.DocumentTypeInstance.__?._EQ_._OP_._IN_.StrikeCurrency.Value;
                }
            }

            if (UnderlyingRow != null)
            {
                // A hedge level is copied to the new leg only if every other leg that has one
                // agrees on it. Legs with no hedge level are ignored, and the first disagreement
                // clears the value and stops the scan. Example: 100, null, 100 gives 100. 100, 105
                // gives nothing.
                decimal? commonHedgeLevel = null;
                foreach (TradeSet_EQ_DataSet.TradeOptionRow to in EQ_Trades_DataSet.TradeOption)
                {
                    if (to.BrokerSpecificIntradayTradeId != tradeOptionRow.BrokerSpecificIntradayTradeId)
                    {
                        if (commonHedgeLevel == null)
                        {
                            if (!to.IsHedgeLevelNull())
                            {
                                commonHedgeLevel = to.HedgeLevel;
                            }
                        }
                        else
                        {
                            if (!to.IsHedgeLevelNull())
                            {
                                if (to.HedgeLevel != commonHedgeLevel)
                                {
                                    commonHedgeLevel = null;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (commonHedgeLevel != null)
                {
                    tradeOptionRow.HedgeLevel = (decimal)commonHedgeLevel;
                }

                // Applies the same agreement rule to BasisIfAny: other legs' values must all
                // match, null legs are ignored, and any mismatch leaves the new leg's basis unset.
                decimal? commonInitialBasisLevel = null;
                foreach (TradeSet_EQ_DataSet.TradeOptionRow to in EQ_Trades_DataSet.TradeOption)
                {
                    if (to.BrokerSpecificIntradayTradeId != tradeOptionRow.BrokerSpecificIntradayTradeId)
                    {
                        if (commonInitialBasisLevel == null)
                        {
                            if (!to.IsBasisIfAnyNull())
                            {
                                commonInitialBasisLevel = to.BasisIfAny;
                            }
                        }
                        else
                        {
                            if (!to.IsBasisIfAnyNull())
                            {
                                if (to.BasisIfAny != commonInitialBasisLevel)
                                {
                                    commonInitialBasisLevel = null;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (commonInitialBasisLevel != null)
                {
                    tradeOptionRow.BasisIfAny = (decimal)commonInitialBasisLevel;
                }
            }

            // A delta-cross synthetic leg takes its strike from the tab, when one is entered
            // there.
            if (tradeOptionRow.BelongsToDeltaCrossSynthetic)
            {
                if (this.EQ_TradeOption_DeltaCrossSyntheticStrike.ValueDecimal != null)
                {
                    tradeOptionRow.Strike = (decimal)this.EQ_TradeOption_DeltaCrossSyntheticStrike.ValueDecimal;
                }
            }

            // For a synthetic leg that has both a strike and an implied level, the strike is also
            // stored as a percentage of that level.
            if (tradeOptionRow.BelongsToDeltaCrossSynthetic)
            {
                if (!tradeOptionRow.IsStrikeNull())
                {
                    if (!tradeOptionRow.IsImpliedLevelNull())
                    {
                        tradeOptionRow.StrikePercentage = EQ_TradeOption_Formula_ToPercentage__Compute(tradeOptionRow.ImpliedLevel, tradeOptionRow.Strike);
                    }
                }
            }

            // The OTC marker is written only when the derivative type is OTC. Otherwise the column
            // keeps its default.
            if (IsDerivativeTypeOTC)
            {
                tradeOptionRow.OTC_or_XCH = "OTC";
            }
            if (EQ_TradeOption_FX.ValueDecimal != null)
            {
                tradeOptionRow.FX = (decimal)EQ_TradeOption_FX.ValueDecimal;
            }

            // The synthetic hedge leg price comes from the deal when the deal carries one.
            // Otherwise it falls back by exchange currency: JPY and HKD use
            // fxYenToAnyOtherCurrency, and KRW uses 0.01. Any other currency leaves PricePerOption
            // untouched.
            if (tradeOptionRow.BelongsToDeltaCrossSynthetic)
            {
                decimal? syntheticHedgeLegPrice = null;
                if (UtsDeal != null && UtsDeal.SyntheticHedgeLegPrice != null)
                {
                    syntheticHedgeLegPrice = (decimal)UtsDeal.SyntheticHedgeLegPrice;
                }
                else
                {
                    if (UnderlyingRow.ExchangeRow.CurrencyCode == "JPY")
                    {
                        syntheticHedgeLegPrice = fxYenToAnyOtherCurrency;
                    }
                    else if (UnderlyingRow.ExchangeRow.CurrencyCode == "HKD")
                    {
                        syntheticHedgeLegPrice = fxYenToAnyOtherCurrency;
                    }
                    else if (UnderlyingRow.ExchangeRow.CurrencyCode == "KRW")
                    {
                        syntheticHedgeLegPrice = (decimal)0.01;
                    }
                }
                if (syntheticHedgeLegPrice != null)
                {
                    EQ_TradeOption__PerformingBusinessLogic = true;
                    tradeOptionRow.PricePerOption = (decimal)syntheticHedgeLegPrice;
                    EQ_TradeOption__PerformingBusinessLogic = false;
                }
            }

            // AcceptChanges commits the filled option row as unchanged. Only after that is the
            // logic flag lowered for good.
            tradeOptionRow.AcceptChanges();
            EQ_TradeOption__PerformingBusinessLogic = false;

            // Refreshes the trade set's first and last broker intraday ids, which now include the
            // new leg.
            TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();

            MainForm.gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(true);
            return tradeManager;
        }

        /// <summary>
        /// Removes one leg. The leg id is read before the rows are deleted, because TradeManagers,
        /// the trigger and the id shift below are all keyed by it.
        /// </summary>
        void EQ_TradeOption__DeleteTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow)
        {
            int tradeLegIdToBeDeletedInt = tradeOptionRow.Id;

            // Only legs outside the delta-cross synthetic hedge have their share taken out of the
            // tab totals.
            if (!tradeOptionRow.BelongsToDeltaCrossSynthetic)
            {
                // Deletion of one leg of the trade, from the trade itself or from the strategy.

                decimal? pricePercentageValue = EQ_TradeOption_PricePercentage.ValueDecimal;
                // Each total is reduced by what this leg added. Example: a total price of 5.0,
                // with a multiplier of 2 and a price per option of 1.5, becomes 5.0 - 3.0 = 2.0.
                decimal? priceValue = EQ_TradeOption_Price.ValueDecimal;
                decimal? paymentAmountValue = EQ_TradeOption_PaymentAmount.ValueDecimal;
                if (priceValue != null)
                {
                    if (!tradeOptionRow.IsPricePerOptionNull())
                    {
                        priceValue -= tradeOptionRow.Multiplier * tradeOptionRow.PricePerOption;
                        // The control's logic flag is lowered while the reduced total is written
                        // and raised again afterwards. The percentage total is handled the same
                        // way below.
                        EQ_TradeOption_Price.PerformsBusinessLogic = false;
                        EQ_TradeOption_Price.Set_Xml_Propagate_BusinessLogic_Gui(priceValue);
                        EQ_TradeOption_Price.PerformsBusinessLogic = true;
                    }
                    if (!tradeOptionRow.IsPricePerOptionPercentageNull())
                    {
                        pricePercentageValue -= tradeOptionRow.Multiplier * tradeOptionRow.PricePerOptionPercentage;
                        EQ_TradeOption_PricePercentage.PerformsBusinessLogic = false;
                        EQ_TradeOption_PricePercentage.Set_Xml_Propagate_BusinessLogic_Gui(pricePercentageValue);
                        EQ_TradeOption_PricePercentage.PerformsBusinessLogic = true;
                    }
                }
                // The payment amount drops by options times price, signed by the multiplier's
                // sign. Example: 10000, with 100 options at 20 and a multiplier of -1, becomes
                // 10000 - (100 × 20 × -1) = 12000. A zero multiplier leaves the amount unchanged.
                if (paymentAmountValue != null)
                {
                    if (!tradeOptionRow.IsPricePerOptionNull())
                    {
                        if (!tradeOptionRow.IsNumberOfOptionsNull())
                        {
                            paymentAmountValue -= Convert.ToDecimal(tradeOptionRow.NumberOfOptions) * tradeOptionRow.PricePerOption *
                                (tradeOptionRow.Multiplier > 0 ? 1m : tradeOptionRow.Multiplier < 0 ? -1m : 0m);
                            EQ_TradeOption_PaymentAmount.Set_Xml_Propagate_BusinessLogic_Gui(paymentAmountValue);
                        }
                    }
                }
            }

            // The Trade row is marked deleted and then removed from the Trade table.
            TradeSet_EQ_DataSet.TradeRow tradeRow = tradeOptionRow.TradeRow;
            tradeRow.Delete();
            EQ_Trades_DataSet.Trade.RemoveTradeRow(tradeRow);

            // The manager is looked up before the ids shift, while legId still points at this leg.
            TradeManager tradeManager = TradeManagers[tradeLegIdToBeDeletedInt];
            MainForm.DeleteTrade(tradeManager, null);

            // The trigger entry is dropped first, and then every leg above the deleted one moves
            // down a step, so the leg ids stay contiguous.
            TradeCompletingTrigger.RemoveTrade(tradeLegIdToBeDeletedInt);
            ShiftLegIdsStartingFrom_Down(tradeLegIdToBeDeletedInt);

            TradeSetManager_DataRow_updateFirstAndLastBrokerSpecificIntradayTradeIds();

            // The deal description and the tab state are refreshed last, once the leg set is
            // final.
            DataRow_DealDescription__Refresh();
            EQ_TradeOption__RefreshState();
        }

        /// <summary>
        /// Deletes every leg whose strategy and synthetic flags both match the arguments.
        /// </summary>
        public void EQ_TradeOption__DeleteTrades(bool belongsToStrategy, bool belongsToDeltaCrossSynthetic)
        {
            // The matches are gathered first. Deletion removes rows and shifts leg ids, so it runs
            // outside the enumeration of the TradeOption table.
            List<TradeSet_EQ_DataSet.TradeOptionRow> leftToBeProcesseds = new List<TradeSet_EQ_DataSet.TradeOptionRow>();
            foreach (TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow in EQ_Trades_DataSet.TradeOption)
            {
                if (tradeOptionRow.BelongsToStrategy == belongsToStrategy)
                {
                    if (tradeOptionRow.BelongsToDeltaCrossSynthetic == belongsToDeltaCrossSynthetic)
                    {
                        leftToBeProcesseds.Add(tradeOptionRow);
                    }
                }
            }
            if (leftToBeProcesseds.Count == 0)
            {
                return;
            }
            foreach (TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow in leftToBeProcesseds)
            {
                EQ_TradeOption__DeleteTrade(tradeOptionRow);
            }
        }

        /// <summary>
        /// Shows or hides the tab controls that share one visibility. Mono-expiry is shown only
        /// when there is no deal, and settlement type is shown only for a share underlying.
        /// </summary>
        void EQ_TradeOption_ConfigureTabGui__allTogetherVisibility(bool isVisible)
        {
            EQ_TradeOption_Quantity.Visible = isVisible;
            EQ_TradeOption_Price.Visible = isVisible;
            EQ_TradeOption_PriceCurrency.Visible = isVisible;
            EQ_TradeOption_PaymentAmount.Visible = isVisible;
            EQ_TradeOption_MonoExpiry.Visible = isVisible && UtsDeal == null;
            EQ_TradeOption_MasterAgreement.Visible = isVisible;

            if (isVisible && IsUnderlyingShare)
            {
                EQ_TradeOption_SettlementType.Visible = true;
            }
            else
            {
                EQ_TradeOption_SettlementType.Visible = false;
            }

            EQ_TradeOption_IncludesDeltaCrossSynthetic.Visible = isVisible;
            EQ_TradeOption_DeltaPercent.Visible = isVisible;
            EQ_TradeOption_DeltaCrossSyntheticStrike.Visible = isVisible;
            MainForm.gridControl_TradeSet_EQ_TradeOption.Visible = isVisible;
        }

        /// <summary>
        /// Lays out the option tab. Without an underlying or a derivative type, every control,
        /// including percentage, sub-type and FX, is hidden and the method returns early.
        /// </summary>
        public void EQ_ConfigureTradeOptionTabGui()
        {
            if (UnderlyingRow == null)
            {
                EQ_TradeOption_ConfigureTabGui__allTogetherVisibility(false);
                EQ_TradeOption_PricePercentage.Visible = false;
                EQ_TradeOption_SubType.Visible = false;
                EQ_TradeOption_FX.Visible = false;
                return;
            }

            if (DerivativeTypeRow == null)
            {
                EQ_TradeOption_ConfigureTabGui__allTogetherVisibility(false);
                EQ_TradeOption_PricePercentage.Visible = false;
                EQ_TradeOption_SubType.Visible = false;
                EQ_TradeOption_FX.Visible = false;
                return;
            }

            EQ_TradeOption_ConfigureTabGui__allTogetherVisibility(true);

            string areaCode = UnderlyingAreaCode;

            EQ_TradeOption_MasterAgreement.Items_Compute_Gui();

            // The master agreement value is read from the first registered manager's EQ option
            // document. The share branch is preferred over the index branch, and the value stays
            // null when no branch is present.
            string reutersCode = null;
            if (TradeManagers.Count > 0)
            {
                TradeManager tm = TradeManagers.FirstOrDefault().Value;
                if (tm.DocumentTypeInstance != null)
                {
                    if (tm.DocumentTypeInstance._MasterAgreementSelecting_ != null)
                    {
                        if (tm.DocumentTypeInstance._MasterAgreementSelecting_._EQ_ != null)
                        {
                            if (tm.DocumentTypeInstance._MasterAgreementSelecting_._EQ_._OP_ != null)
                            {
                                var masterAgreementSelectingEQ_OP = tm.DocumentTypeInstance._MasterAgreementSelecting_._EQ_._OP_;
                                if (masterAgreementSelectingEQ_OP._SH_ != null)
                                {
                                    reutersCode = masterAgreementSelectingEQ_OP._SH_._Tail_.MasterAgreement.Value;
                                }
                                else
                                {
                                    if (masterAgreementSelectingEQ_OP._IN_ != null)
                                    {
                                        reutersCode = masterAgreementSelectingEQ_OP._IN_._Tail_.MasterAgreement.Value;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // AEJ and JP show the percentage-based controls and columns. Basis and implied level
            // are shown only for an index underlying. Every other area hides all of these,
            // together with sub-type, FX and strike currency.
            if (areaCode == "AEJ" || areaCode == "JP")
            {
                EQ_TradeOption_PricePercentage.Visible = true;
                {
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.Visible = true;
                    if (!Underlying_TrueForShare_FalseForIndex_NullForNotDefined.Value)
                    {
                        MainForm.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Visible = true;
                        MainForm.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Visible = true;
                    }
                    else
                    {
                        MainForm.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Visible = false;
                        MainForm.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Visible = false;
                    }
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.Visible = true;
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Visible = true;
                }

                if (areaCode == "AEJ")
                {
                    // For an AEJ share on an HK-like exchange, the settlement-type list is rebuilt
                    // as Physical and Cash. The previous selection is kept if it is still offered.
                    // Sub-type is shown only for Cash, and FX only for Cash with a non-Vanilla
                    // sub-type.
                    if (IsUnderlyingShare && Tools.IsAejLikeHK(UnderlyingExchangeCode))
                    {
                        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType = MainForm.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType;
                        string selectedSettlementType;
                        if (comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SelectedIndex != -1)
                        {
                            selectedSettlementType = comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SelectedItem as string;
                        }
                        else
                        {
                            selectedSettlementType = null;
                        }
                        var settlementTypeValues = new string[] { "Physical", "Cash" };
                        comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.Items.Clear();
                        comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.Items.AddRange(settlementTypeValues);
                        if (selectedSettlementType != null)
                        {
                            if (settlementTypeValues.Contains(selectedSettlementType))
                            {
                                comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SelectedItem = selectedSettlementType;
                            }
                        }

                        EQ_TradeOption_SubType.Visible = EQ_TradeOption_SettlementType.ValueString == "Cash";
                        EQ_TradeOption_FX.Visible = EQ_TradeOption_SettlementType.ValueString == "Cash" && EQ_TradeOption_SubType.ValueString != "Vanilla";
                    }
                    else
                    {
                        // Other AEJ underlyings always show sub-type, and they show FX unless the
                        // sub-type is Vanilla.
                        EQ_TradeOption_SubType.Visible = true;
                        EQ_TradeOption_FX.Visible = EQ_TradeOption_SubType.ValueString != "Vanilla";
                    }
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Visible = true;
                }
                else
                {
                    // For a JP share, a master agreement value containing "2005" limits settlement
                    // to Physical. A previous selection that is no longer offered is dropped from
                    // the combo box.
                    if (IsUnderlyingShare)
                    {
                        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType = MainForm.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType;
                        string selectedSettlementType;
                        if (comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SelectedIndex != -1)
                        {
                            selectedSettlementType = comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SelectedItem as string;
                        }
                        else
                        {
                            selectedSettlementType = null;
                        }
                        var settlementTypeValues = new string[] { "Physical", "Cash" };
                        if (reutersCode != null && reutersCode.Contains("2005"))
                        {
                            settlementTypeValues = new string[] { "Physical" };
                        }
                        comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.Items.Clear();
                        comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.Items.AddRange(settlementTypeValues);
                        if (selectedSettlementType != null)
                        {
                            if (settlementTypeValues.Contains(selectedSettlementType))
                            {
                                comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SelectedItem = selectedSettlementType;
                            }
                        }
                    }
                    EQ_TradeOption_SubType.Visible = false;
                    EQ_TradeOption_FX.Visible = false;
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Visible = false;
                }
            }
            else
            {
                EQ_TradeOption_PricePercentage.Visible = false;
                {
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.Visible = false;
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Visible = false;
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Visible = false;
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.Visible = false;
                    MainForm.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Visible = false;
                }
                EQ_TradeOption_SubType.Visible = false;
                EQ_TradeOption_FX.Visible = false;
                MainForm.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Visible = false;
            }

            {
                // Which of price and percentage can be edited follows PercentInputCode. XCH locks
                // the percentage and opens the price, and OTC does the reverse. Any other code
                // opens the price and leaves the percentage's read-only state as it was. Outside
                // AEJ and JP, only the price is opened.
                if (areaCode == "AEJ" || areaCode == "JP")
                {
                    if (DerivativeTypeRow.PercentInputCode == "XCH")
                    {
                        EQ_TradeOption_PricePercentage.ReadOnly = true;
                        EQ_TradeOption_Price.ReadOnly = false;
                    }
                    else
                    {
                        if (DerivativeTypeRow.PercentInputCode == "OTC")
                        {
                            EQ_TradeOption_PricePercentage.ReadOnly = false;
                            EQ_TradeOption_Price.ReadOnly = true;
                        }
                        else
                        {
                            EQ_TradeOption_Price.ReadOnly = false;
                        }
                    }
                }
                else
                {
                    EQ_TradeOption_Price.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// The rule set is always read from the main form, and the property names used for
        /// UpdatedPropertyIdentification come from it.
        /// </summary>
        TradeVariability.RuleSet tradeVariabilityRuleSet
        {
            get
            {
                return MainForm.TradeVariabilityRuleSet;
            }
        }

        /// <summary>
        /// Recomputes the broker trade id and leg id on every manager. This is meant to run after
        /// leg ids change.
        /// </summary>
        public void UpdateBrokerTradeIdsAndLegIds()
        {
            foreach (TradeManager tradeManager in TradeManagers.Values)
            {
                tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerTradeIdAndLegId.Compute();
            }
        }

        /// <summary>
        /// Builds the trade-set directory as the given directory plus TradeSetDirectoryName. The
        /// info file and the data set file sit inside that directory, joined with backslash
        /// separators.
        /// </summary>
        public void InitialiseTradeSetDirectoryFullName(DirectoryInfo todayOperationDateTradeSetsDirectoryInfo)
        {
            this.tradeSetDirectoryFullName = todayOperationDateTradeSetsDirectoryInfo.FullName;
            this.tradeSetDirectoryFullName += "\\" + TradeSetPackage.TradeSetDirectoryName;
            this.tradeSetInfoFileFullName = tradeSetDirectoryFullName + "\\info.xml";
            this.tradeSetDataSetFileFullName = tradeSetDirectoryFullName + "\\tradeSet_eq_dataSet.xml";
        }

        /// <summary>
        /// Returns the manager with the lowest trade-set leg id. It returns null when the map is
        /// null or empty.
        /// </summary>
        public TradeManager FirstTrade()
        {
            if (TradeManagers == null) return null;
            return TradeManagers.Values.OrderBy(t => t.Info__TradeSetLegId).FirstOrDefault();
        }

        /// <summary>
        /// The id is narrowed to int before the comparison, so a value outside the int range throws
        /// OverflowException. Returns the first manager that matches, or null when none does.
        /// </summary>
        public TradeManager FindTradeFromIntradayTradeId(long brokerSpecificIntradayTradeId)
        {
            var brokerSpecificIntradayTradeId_value_int = Convert.ToInt32(brokerSpecificIntradayTradeId);
            return TradeManagers.Values.Where(t => t.Info__BrokerSpecificIntradayTradeId == brokerSpecificIntradayTradeId_value_int).FirstOrDefault();
        }
    }


}
