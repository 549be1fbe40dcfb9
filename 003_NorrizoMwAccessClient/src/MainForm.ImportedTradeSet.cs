/*
 * Turns one imported deal into a new trade set on the main form and fills its fields from the
 * deal. createImportedTradeSet creates and focuses the set and fills both parties, using
 * retrieveCounterparty to match each side's bank, BIC and recipient against the local bank and
 * legal-entity tables. It then sets the underlying, strategy, option subtype, delta, premium,
 * quantity and per-leg UTIs, and refreshes the trade list and delta views last. Each field is
 * written through Set_Xml_Propagate_BusinessLogic_Gui, so later steps read values that earlier
 * steps wrote, such as the party BICs used for the delta buyer.
 */
using System;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;

namespace Norrizo.MwAccess.Client
{
    partial class MainForm
    {
        /// <summary>
        /// Builds the whole trade set in one pass, so a caller gets either a filled set or the
        /// logged exception rethrown. A deal field left null is mostly skipped, leaving the trade
        /// set's value as it was after creation.
        /// </summary>
        private void createImportedTradeSet(Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal utsDeal)
        {
            // Lot size used only in the CAD quantity split near the end.
            int _eqMultiplier = 100;

            try
            {
                // Switches the main tab to trade sets before creating and focusing the new set, so
                // the set being filled is the one on screen.
                xtraTabControl_Main.SelectedTabPage = xtraTabPage_TradeSets;

                TradeSetManager tradeSetManager = CreateNewTradeSet(utsDeal);
                FocusTradeSet(tradeSetManager);

                // Keeps the source deal reachable from the new set's broker intraday id.
                TradeSetIds__UtsDealsTradeLegs.Add(tradeSetManager.BrokerSpecificIntradayTradeSetId, utsDeal);

                #region BUYER

                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.BankRow confoBuyerBank;
                string confoBuyerRecipientName;
                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.LegalEntityRow confoBuyerLegalEntity;
                // Resolves the buyer side. The out values may stay null when nothing matches, so
                // each field below is written only when its source is present.
                retrieveCounterparty(
                    utsDeal.BuyerBankCode,
                   utsDeal.BuyerBankName,
                    utsDeal.BuyerTrader,
                    utsDeal.BuyerBic,
                    utsDeal.BuyerRecipientNames,
                    out confoBuyerBank,
                    out confoBuyerRecipientName,
                    out confoBuyerLegalEntity);

                if (confoBuyerBank != null)
                {
                    tradeSetManager.PartyA_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(confoBuyerBank.Code);
                }

                if (utsDeal.BuyerTrader != null)
                {
                    tradeSetManager.PartyA_TraderName.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.BuyerTrader);
                }

                // The recipient name is applied only when a legal entity with a BIC was also
                // found. Otherwise the returned name is dropped, even if the deal carried one.
                if (!string.IsNullOrEmpty(confoBuyerRecipientName) && confoBuyerLegalEntity?.BIC != null)
                {
                    tradeSetManager.PartyA_RecipientNames.Set_Xml_Propagate_BusinessLogic_Gui(confoBuyerRecipientName);
                }

                if (confoBuyerLegalEntity != null)
                {
                    tradeSetManager.PartyA_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(confoBuyerLegalEntity.BIC);
                }

                if (utsDeal.BuyerFee != null)
                {
                    tradeSetManager.PartyA_FeeAmount.Set_Xml_Propagate_BusinessLogic_Gui((decimal)utsDeal.BuyerFee);
                }

                if (utsDeal.BuyerFeeCurrency != null)
                {
                    tradeSetManager.PartyA_FeeCurrency.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.BuyerFeeCurrency);
                }

                #endregion

                #region SELLER

                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.BankRow confoSellerBank;
                string confoSellerRecipientName;
                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.LegalEntityRow confoSellerLegalEntity;
                // Same resolution as the buyer, written to party B.
                retrieveCounterparty(
                    utsDeal.SellerBankCode,
                    utsDeal.SellerBankName,
                    utsDeal.SellerTrader,
                    utsDeal.SellerBic,
                    utsDeal.SellerRecipientNames,
                    out confoSellerBank,
                    out confoSellerRecipientName,
                    out confoSellerLegalEntity);

                if (confoSellerBank != null)
                {
                    tradeSetManager.PartyB_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(confoSellerBank.Code);
                }

                if (utsDeal.SellerTrader != null)
                {
                    tradeSetManager.PartyB_TraderName.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.SellerTrader);
                }

                if (!string.IsNullOrEmpty(confoSellerRecipientName) && confoSellerLegalEntity?.BIC != null)
                {
                    tradeSetManager.PartyB_RecipientNames.Set_Xml_Propagate_BusinessLogic_Gui(confoSellerRecipientName);
                }

                if (confoSellerLegalEntity != null)
                {
                    tradeSetManager.PartyB_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(confoSellerLegalEntity.BIC);
                }

                if (utsDeal.SellerFee != null)
                {
                    tradeSetManager.PartyB_FeeAmount.Set_Xml_Propagate_BusinessLogic_Gui((decimal)utsDeal.SellerFee);
                }

                if (utsDeal.SellerFeeCurrency != null)
                {
                    tradeSetManager.PartyB_FeeCurrency.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.SellerFeeCurrency);
                }

                #endregion

                // Set before the fallback fee currencies and the refresh below, which depend on
                // the underlying.
                tradeSetManager.EQ_Underlying_ReutersCode.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.ReutersCode);

                // May be null when the code is not in the equity table. The null-conditional reads
                // below then give a null currency.
                var equityRow = Equity.Underlying.FindByReutersCode(utsDeal.ReutersCode);

                // A party with no fee currency in the deal gets the currency of the underlying's
                // exchange instead.
                if (utsDeal.BuyerFeeCurrency == null)
                {
                    tradeSetManager.PartyA_FeeCurrency.Set_Xml_Propagate_BusinessLogic_Gui(equityRow?.ExchangeRow?.CurrencyCode);
                }

                if (utsDeal.SellerFeeCurrency == null)
                {
                    tradeSetManager.PartyB_FeeCurrency.Set_Xml_Propagate_BusinessLogic_Gui(equityRow?.ExchangeRow?.CurrencyCode);
                }

                string[] brokerNames = TradeVariability._ProductTypeSelecting_Party__Party__BrokerName.GetBrokerNames(BrokerActivityDataSet);
                // Both parties get a broker name only when exactly one is configured. With zero or
                // several, neither side is set.
                if (brokerNames != null && brokerNames.Length == 1)
                {
                    tradeSetManager.PartyA_BrokerName.Set_Xml_Propagate_BusinessLogic_Gui(brokerNames[0]);
                    tradeSetManager.PartyB_BrokerName.Set_Xml_Propagate_BusinessLogic_Gui(brokerNames[0]);
                }


                TradeSetUnderlyingRefreshState();

                Norrizo.MwAccess.DataSetFactory.TradeSet_EQ.DerivativeTypeRow derivativeTypeRow =
                    TradeSet_EQDataSet.DerivativeType.FindByCode(utsDeal.DerivativeTypeCode);

                // The option subtype below is read from the first trade manager's document, so it
                // sees whatever documents exist once the strategy has been set.
                tradeSetManager.EQ_Selecting_StrategyName.SetValue(comboBoxEdit_TradeSet_EQ_StrategyName, derivativeTypeRow);

                #region Option Type

                if (tradeSetManager.TradeManagers != null && tradeSetManager.TradeManagers.Count > 0)
                {
                    if (tradeSetManager.TradeManagers.FirstOrDefault().Value.DocumentTypeInstance
                            ?.__?._EQ_?._OP_?._AEJ_ != null)
                    {
                        string optionSubType = null;
                        // The _IN_ branch is checked before _SH_, so if both hold a subtype the
                        // _IN_ value wins.
                        if (tradeSetManager.TradeManagers.FirstOrDefault().Value.DocumentTypeInstance.__?._EQ_?._OP_?._AEJ_
                                ?._IN_?._OptionSubType_?.OptionSubType?.Value != null)
                        {
                            optionSubType = tradeSetManager.TradeManagers.FirstOrDefault().Value.DocumentTypeInstance.__?._EQ_?._OP_
                                ?._AEJ_?._IN_?._OptionSubType_?.OptionSubType?.Value;
                        }
                        else if (tradeSetManager.TradeManagers.FirstOrDefault().Value.DocumentTypeInstance.__?._EQ_?._OP_?._AEJ_
                                     ?._SH_?._OptionSubType_?.OptionSubType?.Value != null)
                        {
                            optionSubType = tradeSetManager.TradeManagers.FirstOrDefault().Value.DocumentTypeInstance.__?._EQ_?._OP_
                                ?._AEJ_?._SH_?._OptionSubType_?.OptionSubType?.Value;
                        }

                        // Only these two raw values are mapped to display labels. Any other value
                        // leaves the subtype field untouched.
                        if (optionSubType == "vanilla")
                        {
                            tradeSetManager.EQ_TradeOption_SubType.Set_Xml_Propagate_BusinessLogic_Gui("Vanilla");
                        }
                        else if (optionSubType == "crossCurrency")
                        {
                            tradeSetManager.EQ_TradeOption_SubType.Set_Xml_Propagate_BusinessLogic_Gui("Cross-Currency");
                        }
                    }
                }

                #endregion

                #region Delta / Share Option (%)

                // With a synthetic hedge, the signed delta is stored as given. Without one, a
                // non-zero delta becomes a delta-cross on either the share or the index side.
                if (utsDeal.HasSyntheticHedge)
                {
                    tradeSetManager.EQ_TradeOption_IncludesDeltaCrossSynthetic.Set_Xml_Propagate_BusinessLogic_Gui(true);
                    if (utsDeal.DeltaPercent != null)
                    {
                        tradeSetManager.EQ_TradeOption_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui((decimal)utsDeal.DeltaPercent);
                    }
                }
                else if (utsDeal.DeltaPercent != null && utsDeal.DeltaPercent != 0)
                {
                    // Underlyings with at least one share row use the share delta fields, and all
                    // others use the index fields.
                    if (equityRow.GetShareRows().Length >= 1)
                    {
                        tradeSetManager.DeltaShare_DeltaCross.Set_Xml_Propagate_BusinessLogic_Gui(true);
                        // The magnitude is stored and the sign only picks the buyer. For example,
                        // a delta of -30 stores 30 and names party A's BIC as buyer, while +30
                        // names party B's.
                        tradeSetManager.DeltaShare_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(Math.Abs((decimal)utsDeal.DeltaPercent));
                        if (utsDeal.ReferencePrice != null)
                        {
                            tradeSetManager.DeltaShare_Price.Set_Xml_Propagate_BusinessLogic_Gui((decimal)utsDeal.ReferencePrice);
                        }
                        if (utsDeal.DeltaPercent > 0)
                        {
                            if (!string.IsNullOrEmpty(tradeSetManager.PartyB_LegalEntityBIC.ValueString))
                            {
                                tradeSetManager.DeltaShare_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(
                                    tradeSetManager.PartyB_LegalEntityBIC.ValueString); // Seller selling ??!?, but cft bogue mwAccess
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(tradeSetManager.PartyA_LegalEntityBIC.ValueString))
                            {
                                tradeSetManager.DeltaShare_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(
                                    tradeSetManager.PartyA_LegalEntityBIC.ValueString);
                            }
                        }
                    }
                    else
                    {
                        // Mirrors the share branch above on the index fields, with the same sign
                        // rule.
                        tradeSetManager.DeltaIndex_DeltaCross.Set_Xml_Propagate_BusinessLogic_Gui(true);
                        tradeSetManager.DeltaIndex_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(Math.Abs((decimal)utsDeal.DeltaPercent));
                        if (utsDeal.ReferencePrice != null)
                        {
                            tradeSetManager.DeltaIndex_Price.Set_Xml_Propagate_BusinessLogic_Gui((decimal)utsDeal.ReferencePrice);
                        }
                        if (utsDeal.DeltaPercent > 0)
                        {
                            if (!string.IsNullOrEmpty(tradeSetManager.PartyB_LegalEntityBIC.ValueString))
                            {
                                tradeSetManager.DeltaIndex_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(
                                    tradeSetManager.PartyB_LegalEntityBIC.ValueString); // Seller selling ??!?, but cft bogue mwAccess
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(tradeSetManager.PartyA_LegalEntityBIC.ValueString))
                            {
                                tradeSetManager.DeltaIndex_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(
                                    tradeSetManager.PartyA_LegalEntityBIC.ValueString);
                            }
                        }
                    }
                }

                #endregion

                // FX is written only if the deal has a rate and this trade set exposes an FX
                // field.
                if (utsDeal.Fx != null && tradeSetManager.EQ_TradeOption_FX != null)
                {
                    tradeSetManager.EQ_TradeOption_FX.Set_Xml_Propagate_BusinessLogic_Gui((decimal)utsDeal.Fx);
                }

                #region Premia - @@@

                // Premium is set only for these four derivative class codes. Other classes keep
                // the premium produced at creation.
                if (derivativeTypeRow.DerivativeClassCode == "A" ||
                derivativeTypeRow.DerivativeClassCode == "E" ||
                derivativeTypeRow.DerivativeClassCode == "_" ||
                derivativeTypeRow.DerivativeClassCode == "T")
                {
                    // Without a percent sign in the type code, TradePrice is taken as an absolute
                    // price. With one, JP and AEJ areas keep it as a percentage, and other areas
                    // convert it.
                    if (utsDeal.DerivativeTypeCode.Contains("%") == false)
                    {
                        tradeSetManager.EQ_TradeOption_Price.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.TradePrice);
                    }
                    else if (tradeSetManager.UnderlyingAreaCode == "JP" || tradeSetManager.UnderlyingAreaCode == "AEJ")
                    {
                        tradeSetManager.EQ_TradeOption_PricePercentage.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.TradePrice);
                    }
                    else if (utsDeal.ReferencePrice != null && utsDeal.ReferencePrice != 0) // règle tordu actuelle
                    {
                        // Converts a percentage to a price against reference minus basis. For
                        // example, reference 50, basis 2 and trade price 5 give (50 - 2) * 5 / 100
                        // = 2.4. A null basis counts as 0.
                        var value = (utsDeal.ReferencePrice - (utsDeal.Basis ?? 0)) * utsDeal.TradePrice / 100;
                        tradeSetManager.EQ_TradeOption_Price.Set_Xml_Propagate_BusinessLogic_Gui(value);
                    }
                }
                #endregion

                #region Output Multiplier / Delta Synth Strike / Etc. ...

                // Applies reference price and basis to each leg's percent-input block, choosing by
                // whether the leg document has an _SH_ or an _IN_ part.
                foreach (var tradeManager in tradeSetManager.TradeManagers.Values)
                {
                    if (tradeManager.DocumentTypeInstance.__?._EQ_._OP_._SH_ != null)
                    {
                        var eqOpShEquityOptionPercentInput = TradeSetManager.EQ_TradeOption__Find__EQ_OP_SH_EquityOptionPercentInput_(tradeManager);
                        if (eqOpShEquityOptionPercentInput != null)
                        {
                            if (utsDeal.ReferencePrice != null)
                            {
                                eqOpShEquityOptionPercentInput.HedgeLevel.ValueDecimal = utsDeal.ReferencePrice;
                            }
                        }
                    }
                    else if (tradeManager.DocumentTypeInstance.__?._EQ_._OP_._IN_ != null)
                    {
                        var eqOpInEquityOptionPercentInput = TradeSetManager.EQ_TradeOption__Find__EQ_OP_IN_EquityOptionPercentInput_(tradeManager);
                        if (eqOpInEquityOptionPercentInput != null)
                        {
                            if (utsDeal.ReferencePrice != null)
                            {
                                // When a reference price exists, the basis is also written and
                                // defaults to 0. Without a reference price, the basis is written
                                // only if the deal gives one.
                                eqOpInEquityOptionPercentInput.Basis.ValueDecimal = utsDeal.Basis ?? 0;
                                eqOpInEquityOptionPercentInput.HedgeLevel.ValueDecimal = utsDeal.ReferencePrice;
                            }
                            else
                            {
                                if (utsDeal.Basis != null)
                                {
                                    eqOpInEquityOptionPercentInput.Basis.ValueDecimal = (decimal)utsDeal.Basis;
                                }
                            }
                        }
                    }


                    tradeSetManager.EQ_TradeOption_DeltaCrossSyntheticStrike.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.ReferencePrice);
                }
                #endregion

                // EQ_TradeOptionRow.LegalEntityADirection si :
                // - Current Buyer Bank == first EQ_TradeOptionRow.OutputMultiplier sign;
                if (!string.IsNullOrEmpty(utsDeal.BuyerBankCode))
                {
                    // Only the first trade option row is considered, and an existing direction is
                    // never overwritten.
                    Norrizo.MwAccess.DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow firstRow =
                        tradeSetManager.EQ_Trades_DataSet.TradeOption.FirstOrDefault();
                    if (firstRow != null && firstRow.IsLegalEntityADirectionNull())
                    {
                        bool multiplierIsPositive = firstRow.Multiplier > 0;
                        // A multiplier of exactly zero counts as not positive and gives "Sells".
                        firstRow.LegalEntityADirection = multiplierIsPositive ? "Buys" : "Sells";
                    }
                }

                if (tradeSetManager.TradeManagers?.FirstOrDefault().Value.DocumentTypeInstance.__?._EQ_?._OP_?._SH_?._AM_ !=
                    null)
                {
                    // Only for _AM_ documents on a CAD-quoted exchange, these two master
                    // agreements select cash settlement and every other agreement selects
                    // physical.
                    if (equityRow?.ExchangeRow?.CurrencyCode == "CAD")
                    {
                        if (tradeSetManager.EQ_TradeOption_MasterAgreement.ValueString == "ISDA2004EquityAmericasInterdealer" ||
                            tradeSetManager.EQ_TradeOption_MasterAgreement.ValueString == "ISDA2009EquityAmericas")
                        {
                            tradeSetManager.EQ_TradeOption_SettlementType.Set_Xml_Propagate_BusinessLogic_Gui("Cash");
                        }
                        else
                        {
                            tradeSetManager.EQ_TradeOption_SettlementType.Set_Xml_Propagate_BusinessLogic_Gui("Physical");
                        }
                    }
                }

                if (tradeSetManager.TradeManagers?.FirstOrDefault().Value.DocumentTypeInstance.__?._EQ_?._OP_?._SH_?._AM_ !=
                    null)
                {
                    if (equityRow?.ExchangeRow?.CurrencyCode == "CAD")
                    {
                        if (utsDeal.TradeSize != null)
                        {
                            // A CAD size that divides evenly by the lot is entered as contracts of
                            // 100. For example, 2500 gives entitlement 100 and quantity 25, while
                            // 2550 is entered unchanged as 2550.
                            if (utsDeal.TradeSize % _eqMultiplier == 0)
                            {
                                tradeSetManager.EQ_TradeOption_Quantity.OptionEntitlement = 100;
                                tradeSetManager.EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.TradeSize / (decimal)_eqMultiplier);
                            }
                            else
                            {
                                tradeSetManager.EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.TradeSize);
                            }
                        }
                    }
                    else
                    {
                        if (utsDeal.TradeSize != null)
                        {
                            tradeSetManager.EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.TradeSize);
                        }
                    }
                }
                else
                {
                    if (utsDeal.TradeSize != null)
                    {
                        tradeSetManager.EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(utsDeal.TradeSize);
                    }
                }




                if(utsDeal.LegList != null)
                {
                    // Leg i-1 of the deal goes to the trade manager keyed i, so the managers must
                    // be keyed 1 to Count in leg order.
                    for (int i = 1; i <= utsDeal.LegList.Count; i++)
                    {
                        tradeSetManager.TradeManagers[i].DocumentTypeInstance._MasterAgreementSelecting_.Uti.Value = utsDeal.LegList[i - 1].UTI;
                    }
                    
                }

                // Refreshes the trade list and first-leg delta page after all fields are written,
                // so they show the final values.
                TradeList_FocusedRowChanged();
                TradeSet_RefreshFirstLegDeltaTabPage();

                log.Info("TradeSet imported: " + utsDeal.ReutersCode + " " + utsDeal.DerivativeTypeCode);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Rethrows after logging, keeping the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Matches a confirmation party to local rows. It tries the BIC first, then the bank code,
        /// then a unique bank name. With a bank found, it takes the given recipient names
        /// (filtered), then a favorite recipient for the bank and trader, then a recipient looked
        /// up by retrieveRecipient. Every exit leaves all three out values assigned.
        /// </summary>
        private void retrieveCounterparty(
            string confoBankCode,
            string confoBankName,
            string confoTraderName,
            string confoLegalEntityBIC,
            string confoRecipientName,
            out Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.BankRow bankRow,
            out string recipientName,
            out Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.LegalEntityRow legalEntityRow)
        {
            bankRow = null;
            // The recipient name starts as the raw input and is returned as it is on the early
            // exits before any filtering.
            recipientName = confoRecipientName;
            legalEntityRow = null;

            // Nothing can be matched without a bank code or a BIC, so both rows stay null.
            if (string.IsNullOrEmpty(confoBankCode) && string.IsNullOrEmpty(confoLegalEntityBIC))
            {
                return;
            }

            legalEntityRow = TraderActivity_EQDataSet.LegalEntity.FirstOrDefault(
                r => string.Equals(r.BIC, confoLegalEntityBIC, StringComparison.InvariantCultureIgnoreCase));

            if (legalEntityRow != null)
            {
                // A BIC gives a bank only if the legal entity has exactly one bank link. Zero or
                // several links are logged and fall through to the code lookup.
                if (legalEntityRow.GetBank_LegalEntityRows().Length == 1)
                {
                    bankRow = legalEntityRow.GetBank_LegalEntityRows().First().BankRow;
                }
                else
                {
                    log.Warn("retrieveCounterparty: CONFO BIC '" + confoLegalEntityBIC + "' has " +
                             legalEntityRow.GetBank_LegalEntityRows().Length.ToString() +
                             " banks associated, should have only one.");
                }
            }

            if (bankRow == null)
            {
                bankRow = TraderActivity_EQDataSet.Bank.FirstOrDefault(
                    r => string.Equals(r.Code, confoBankCode, StringComparison.InvariantCultureIgnoreCase));
            }

            // A name match is used only if exactly one bank has that name, compared
            // case-insensitively. With zero or several matches, the bank stays unresolved.
            if (bankRow == null && !string.IsNullOrWhiteSpace(confoBankName))
            {
                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.BankRow[] banksByName = TraderActivity_EQDataSet.Bank
                    .Where(r => string.Equals(r.Name, confoBankName, StringComparison.InvariantCultureIgnoreCase))
                    .ToArray();
                if (banksByName.Length == 1)
                {
                    bankRow = banksByName[0];
                }
                else
                {
                    log.Warn("retrieveCounterparty: CONFO BankName '" + confoBankName + "' has " +
                             banksByName.Length.ToString() +
                             " banks associated, should have only one.");
                }
            }

            if (bankRow == null)
            {
                // The legal entity found by BIC, if any, is still returned even though no bank
                // matched.
                log.Warn("retrieveCounterparty: unknow CONFO bank code '" + confoBankCode + "' in MwAccess");
                return;
            }

            if (!string.IsNullOrEmpty(recipientName))
            {
                // A supplied recipient list is filtered against the resolved bank code and
                // returned without consulting favorites.
                recipientName = filterRecipientNamesFromUts(recipientName, bankRow.Code);
                return;
            }

            foreach (DataRow dataRow in BrokerActivityDataSet.FavoriteRecipient.Select())
            {
                var favoriteRecipientRow = (Norrizo.MwAccess.DataSetFactory.BrokerActivity.FavoriteRecipientRow)dataRow;
                // Bank code and trader name are compared exactly, unlike the case-insensitive
                // lookups above. The first matching favorite replaces the legal entity with the
                // one for its own BIC.
                if (favoriteRecipientRow.BankCode == bankRow.Code && confoTraderName == favoriteRecipientRow.TraderName)
                {
                    legalEntityRow = TraderActivity_EQDataSet.LegalEntity.FirstOrDefault(
                        r => string.Equals(r.BIC, favoriteRecipientRow.LegalEntityBIC, StringComparison.InvariantCultureIgnoreCase));
                    recipientName = favoriteRecipientRow.RecipientName;
                    return;
                }
            }

            Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.RecipientRow recipientRow = retrieveRecipient(bankRow, confoTraderName);
            if (recipientRow == null)
            {
                return;
            }

            // Formats the name as the type code in brackets followed by the name, e.g. "[T] Desk".
            // The legal entity keeps the result of the BIC lookup.
            recipientName = "[" + recipientRow.RecipientTypeCode + "] " + recipientRow.Name;
        }

    }
}
