/*
 * Equity option trade-set logic for TradeSetManager. It copies trade-set and Party A/Party B
 * details into a leg's trade document, and reacts to edits in the TradeOption data table by
 * passing each changed column to its business-logic and trade-adapting handlers. It also provides
 * lookups, a listed-expiry calculation and a percent-input lookup. Every document write is
 * bracketed by setting TradeSetUpdater.UpdatedPropertyIdentification to the rule-set property
 * being written and clearing it to null afterwards. The column-changed handler is attached and
 * detached in pairs, and after each handled edit it asks MainForm to refresh the trade-set option
 * state.
 */
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Xml.Xsl;
using System;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using log4net;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : IDisposable
    {
        /// <summary>
        /// Fills one leg's trade document: the trade-set flag, the leg count and leg id, the broker
        /// ids, then the Party A and Party B fields. Every write is wrapped as set
        /// UpdatedPropertyIdentification, assign, reset to null, so each change is reported against
        /// one rule-set property; an assignment moved outside such a bracket would carry no
        /// identification or the wrong one. legId 1 is treated as the leg that carries the fees.
        /// </summary>
        private void PopulateYesPartyAPartyB(Int32 totalNumberOfLegs, Int32 legId, String brokerTradeSetId, TradeManager tradeManager)
        {
            #region
            // BelongsToTradeSet is set to "Yes" before the _Yes_ branch below is read, and the
            // later writes go into that branch.
            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting.BelongsToTradeSet);
            tradeManager.DocumentTypeInstance._ProductTypeSelecting_.BelongsToTradeSet.Value = "Yes";
            TradeSetUpdater.UpdatedPropertyIdentification = null;

            // The _Yes_ node is cached once; the next four blocks write leg count, leg id and
            // broker ids into it.
            _ProductTypeSelecting_TradeSetAndTradeStateYes_ ptsyTradeSetAndTradeStateYes = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_;

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.TotalLegs);
            ptsyTradeSetAndTradeStateYes.TotalLegs.ValueInteger = totalNumberOfLegs;
            TradeSetUpdater.UpdatedPropertyIdentification = null;

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerLegId);
            ptsyTradeSetAndTradeStateYes.BrokerLegId.ValueInteger = legId;
            TradeSetUpdater.UpdatedPropertyIdentification = null;

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerSpecificIntradayTradeSetId);
            // This value comes from the instance member BrokerSpecificIntradayTradeSetId, while
            // the brokerTradeSetId parameter is only used for BrokerTradeId further down.
            ptsyTradeSetAndTradeStateYes.BrokerSpecificIntradayTradeSetId.Value = BrokerSpecificIntradayTradeSetId;
            TradeSetUpdater.UpdatedPropertyIdentification = null;

            // The strategy comment placeholder is written only when the first-leg strategy node
            // exists in the document; otherwise nothing is written.
            if (ptsyTradeSetAndTradeStateYes._StrategyFirstLeg_ != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg.StrategyComment);
                ptsyTradeSetAndTradeStateYes._StrategyFirstLeg_.StrategyComment.Value = "(type any comment here)";

                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            // A null or empty brokerTradeSetId leaves BrokerTradeId with whatever value it already
            // held.
            if (!String.IsNullOrEmpty(brokerTradeSetId))
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerTradeId);
                ptsyTradeSetAndTradeStateYes.BrokerTradeId.Value = brokerTradeSetId;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            // partyA and eiPartyA together address the shared Party properties as they appear
            // under PartyA, so the same _Party.* rule-set entries can serve both parties.
            _ProductTypeSelecting_Party__Party_/*Party*/                  partyA = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_;

            // The extension identification names the PartyA subscription to the shared Party info,
            // so each PropertyIdentification below points at PartyA's copy rather than the generic
            // Party definition.
            ExtensionIdentification eiPartyA = new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party });
            // LegalEntityBIC and RecipientNames are nested inside the BankCode check, so they are
            // copied only when a bank code is entered; TraderName, BrokerName and the fee fields
            // are copied independently of it.
            if (PartyA_BankCode.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification     = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.BankCode);
                partyA.BankCode.Value = PartyA_BankCode.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification     = null;

                if (PartyA_LegalEntityBIC.Value != null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.LegalEntityBIC);
                    partyA.LegalEntityBIC.Value = PartyA_LegalEntityBIC.ValueString;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
                if (PartyA_RecipientNames.Value != null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.RecipientNames);
                    partyA.RecipientNames.Value = PartyA_RecipientNames.ValueString;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }
            if (PartyA_TraderName.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.TraderName);
                partyA.TraderName.Value = PartyA_TraderName.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            if (PartyA_BrokerName.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.BrokerName);
                partyA.BrokerName.Value = PartyA_BrokerName.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            if (PartyA_FeeCurrency.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.FeeCurrency);
                partyA.FeeCurrency.Value = PartyA_FeeCurrency.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            // The same PropertyIdentification covers both branches, because either branch writes
            // FeeAmount.
            if (PartyA_FeeAmount.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.FeeAmount);
                // The whole entered fee goes on leg 1 and every other leg gets zero. For example,
                // a fee of 500 on a three-leg set gives 500, 0 and 0.
                if (legId == 1)
                {
                    partyA.FeeAmount.ValueDecimal = PartyA_FeeAmount.ValueDecimal;
                }
                else
                {
                    partyA.FeeAmount.ValueDecimal = Decimal.Zero;
                }
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            // For legs other than 1 with no fee entered, a FeeAmount that is still null is set to
            // zero. An existing non-null value is kept, so these legs end with zero or their
            // previous non-null amount.
            if (legId != 1)
            {
                if (partyA.FeeAmount.ValueDecimal == null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyA, tradeVariabilityRuleSet._Party.FeeAmount);
                    partyA.FeeAmount.ValueDecimal = Decimal.Zero;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }

            // Party B repeats the Party A sequence through its own subscription identification,
            // with the same BankCode nesting and the same rule that only leg 1 keeps the fee.
            _ProductTypeSelecting_Party__Party_/*Party*/                  partyB = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_;

            ExtensionIdentification eiPartyB = new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party });
            if (PartyB_BankCode.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification     = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.BankCode);
                partyB.BankCode.Value = PartyB_BankCode.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification     = null;

                if (PartyB_LegalEntityBIC.Value != null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.LegalEntityBIC);
                    partyB.LegalEntityBIC.Value = PartyB_LegalEntityBIC.ValueString;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
                if (PartyB_RecipientNames.Value != null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.RecipientNames);
                    partyB.RecipientNames.Value = PartyB_RecipientNames.ValueString;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }
            if (PartyB_TraderName.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.TraderName);
                partyB.TraderName.Value = PartyB_TraderName.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            if (PartyB_BrokerName.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.BrokerName);
                partyB.BrokerName.Value = PartyB_BrokerName.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            if (PartyB_FeeCurrency.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.FeeCurrency);
                partyB.FeeCurrency.Value = PartyB_FeeCurrency.ValueString;
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            if (PartyB_FeeAmount.Value != null)
            {
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.FeeAmount);
                if (legId == 1)
                {
                    partyB.FeeAmount.ValueDecimal = PartyB_FeeAmount.ValueDecimal;
                }
                else
                {
                    partyB.FeeAmount.ValueDecimal = Decimal.Zero;
                }
                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            if (legId != 1)
            {
                if (partyB.FeeAmount.ValueDecimal == null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(eiPartyB, tradeVariabilityRuleSet._Party.FeeAmount);
                    partyB.FeeAmount.ValueDecimal = Decimal.Zero;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }

            #endregion
        }

        /// <summary>
        /// The derivative type currently selected in the strategy-name control; it can be null when
        /// nothing is selected.
        /// </summary>
        public DataSetFactory.TradeSet_EQ.DerivativeTypeRow DerivativeTypeRow
        {
            get
            {
                return this.EQ_Selecting_StrategyName.DerivativeType;
            }
        }

        /// <summary>
        /// False when no derivative type is selected. Otherwise true only when the type's
        /// PercentInputRow code equals "OTC" exactly.
        /// </summary>
        public Boolean IsDerivativeTypeOTC
        {
            get
            {
                if (DerivativeTypeRow == null) return false;

                return DerivativeTypeRow.PercentInputRow.Code == "OTC";
            }
        }

        /// <summary>
        /// The selection controls are shown only once an underlying row is set, and hidden while
        /// UnderlyingRow is null.
        /// </summary>
        public void EQ_ConfigureSelectingTabGui()
        {
            #region

            if (UnderlyingRow != null)
            {
                EQ_ConfigureSelectingTabGui__(true);
            }
            else
            {
                EQ_ConfigureSelectingTabGui__(false);
            }

            #endregion
        }
        /// <summary>
        /// Applies one visibility flag to the five selection editors and the label showing the
        /// number of selectable strategies.
        /// </summary>
        private void EQ_ConfigureSelectingTabGui__(Boolean isVisible)
        {
            #region

            EQ_Selecting_DerivativeClassName          .Visible = isVisible;
            EQ_Selecting_ContainsName                 .Visible = isVisible;
            EQ_Selecting_FilterName                   .Visible = isVisible;
            EQ_Selecting_LegsName                     .Visible = isVisible;
            EQ_Selecting_StrategyName                 .Visible = isVisible;
            this.MainForm.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Visible = isVisible;

            #endregion
        }

        /// <summary>
        /// Each call adds another subscription, so calls must alternate with
        /// EQ_TradeOption__disconnectFromEvents; two adds in a row would run the handler twice per
        /// change.
        /// </summary>
        private void EQ_TradeOption__plugIntoEvents()
        {
            #region

            EQ_Trades_DataSet.TradeOption.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.EQ_TradeOption__columnChanged);

            #endregion
        }
        /// <summary>
        /// Removal works with a new delegate because delegates for the same target and method
        /// compare equal.
        /// </summary>
        private void EQ_TradeOption__disconnectFromEvents()
        {
            #region

            EQ_Trades_DataSet.TradeOption.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(this.EQ_TradeOption__columnChanged);

            #endregion
        }
        /// <summary>
        /// Clears every trade option row and resets the option-level fields. The table starts empty
        /// again with the column-changed handler attached once.
        /// </summary>
        public void EQ_TradeOption__Reset()
        {
            #region

            // The handler is detached while the table is cleared and reattached before the fields
            // are reset, so the clear runs with no column-changed callback attached.
            EQ_TradeOption__disconnectFromEvents();

            EQ_Trades_DataSet.TradeOption.Clear();

            EQ_TradeOption__plugIntoEvents();

            // Price and amount fields, master agreement, settlement type and subtype are reset to
            // null. MonoExpiry and IncludesDeltaCrossSynthetic are reset to false.
            EQ_TradeOption_Quantity                 .Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_PricePercentage          .Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_Price                    .Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_PaymentAmount            .Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_MonoExpiry               .Set_Xml_Propagate_BusinessLogic_Gui(false);
            EQ_TradeOption_MasterAgreement.Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_SettlementType           .Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_SubType                  .Set_Xml_Propagate_BusinessLogic_Gui(null);

            EQ_TradeOption_IncludesDeltaCrossSynthetic.Set_Xml_Propagate_BusinessLogic_Gui(false);
            EQ_TradeOption_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(null);
            EQ_TradeOption_DeltaCrossSyntheticStrike.Set_Xml_Propagate_BusinessLogic_Gui(null);

            #endregion
        }

        #region BEGIN_EQ_OPTION_ID

        /// <summary>
        /// Handles every column change in the TradeOption table. It finds the TradeManager for the
        /// edited row, may mark the trade-set state as changed, and passes the column to its
        /// handlers. The BusinessLogic handler updates the row and the TradeAdapting handler
        /// updates the trade document. It then refreshes the option state, unless a horizontal
        /// price calculation is running.
        /// </summary>
        private void EQ_TradeOption__columnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            #region

            DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow tradeOption = (DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow)e.Row;
            DataColumn column = e.Column;


            // Changes to the broker intraday trade id are ignored entirely: no logging, no state
            // update and no refresh.
            if (column == EQ_Trades_DataSet.TradeOption.BrokerSpecificIntradayTradeIdColumn)
            {
                return;
            }

            DataSetFactory.TradeSet_EQ_DataSet.TradeOptionDataTable dt = EQ_Trades_DataSet.TradeOption;

            // The row Id is the key into TradeManagers, so each option row maps to one leg's
            // TradeManager.
            TradeManager tradeManager = TradeManagers[tradeOption.Id];

            // The opening log line and the indent increase are undone in the finally block, so the
            // log stays balanced even when a handler throws.
            Object x = tradeOption[column];
            log.Debug(PropertyInstance_WithValue.TabsBeforeLog + "{ TradeSet.TradeRow[" + tradeOption.Id + "]." + column + "=" + x);
            PropertyInstance_WithValue.IncreaseTabsIndentForLog();
            try
            {

                // Rows that have no Original version, such as rows added and not yet accepted,
                // skip the state update. Otherwise, when the current value object is not the
                // original, TradeSetState__Update runs.
                if (tradeOption.HasVersion(DataRowVersion.Original))
                {
                    Object orginal = tradeOption[column, DataRowVersion.Original];

                    if (x != orginal)
                    {
                        this.TradeSetState__Update();
                    }
                }

                // This branch reads the rule set from MainForm.TradeVariabilityRuleSet, whereas
                // PopulateYesPartyAPartyB uses the tradeVariabilityRuleSet member.
                RuleSet ruleSet = MainForm.TradeVariabilityRuleSet;

                // Only one branch runs per change. A column with no branch still reaches
                // EQ_TradeOption__RefreshState.
                if (column == dt.IdColumn)
                {
                    #region IdColumn

                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(ruleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerLegId);
                    // The new Id is copied into the leg's BrokerLegId, inside the usual
                    // identification bracket. The cast requires x to be a boxed Int32.
                    tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerLegId.ValueInteger = (Int32)x;
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                    #endregion
                }
                else if (column == dt.HedgeLevelColumn)
                {
                    // For most columns the row-side business logic runs first, and the document
                    // update sees its results.
                    EQ_TradeOption_Column_HedgeLevel__valueChanged_BusinessLogic    (tradeOption);
                    EQ_TradeOption_Column_HedgeLevel__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                }
                else if (column == dt.BasisIfAnyColumn)
                {
                    EQ_TradeOption_Column_BasisIfAny__valueChanged_BusinessLogic    (tradeOption);
                    EQ_TradeOption_Column_BasisIfAny__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                }
                else if (column == dt.ImpliedLevelColumn)
                {
                    EQ_TradeOption_Column_ImpliedLevel__valueChanged_BusinessLogic(tradeOption);
                }
                else if (column == dt.DerivativeTypeColumn)
                {
                    EQ_TradeOption_Column_DerivativeType__valueChanged_BusinessLogic(tradeOption);
                    EQ_TradeOption_Column_DerivativeType__valueChanged_TradeAdapting(tradeManager, tradeOption);
                }

                else if (column == dt.LegalEntityADirectionColumn)
                {
                    EQ_TradeOption_Column_LegalEntityADirection__valueChanged_BusinessLogic(tradeOption);
                    EQ_TradeOption_Column_LegalEntityADirection__valueChanged_TradeAdapting(tradeManager, tradeOption);
                }

                else if (column == dt.ExpiryDateYearColumn)
                {
                    EQ_TradeOption_Column_ExpiryDateYear__valueChanged_BusinessLogic(tradeOption);
                    EQ_TradeOption_Column_ExpiryDateYear__valueChanged_TradeAdapting(tradeManager, tradeOption);
                }
                else if (column == dt.ExpiryDateMonthColumn)
                {
                    EQ_TradeOption_Column_ExpiryDateMonth__valueChanged_BusinessLogic(tradeOption);
                    EQ_TradeOption_Column_ExpiryDateMonth__valueChanged_TradeAdapting(tradeManager, tradeOption);
                }
                else if (column == dt.ExpiryDateColumn)
                {
                    // The expiry date business logic reports whether the date really changed, and
                    // the trade-adapting step receives that flag with the raw new value.
                    Boolean expiryDateHasChanged = EQ_TradeOption_Column_ExpiryDate__valueChanged_BusinessLogic(tradeOption);
                    EQ_TradeOption_Column_ExpiryDate__valueChanged_TradeAdapting(tradeManager, tradeOption, x, expiryDateHasChanged);
                }

                else if (column == dt.MultiplierColumn)
                {
                    // ImpliedLevel, Multiplier, PricePerOptionCurrency and PaymentAmount have only
                    // business logic; OTC_or_XCH, further down, has only trade adapting.
                    EQ_TradeOption_Column_Multiplier__valueChanged_BusinessLogic    (tradeOption);
                }

                else if (column == dt.NumberOfOptionsColumn)
                {
                    EQ_TradeOption_Column_NumberOfOptions__valueChanged_BusinessLogic    (tradeOption);
                    EQ_TradeOption_Column_NumberOfOptions__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                }

                else if (column == dt.PricePerOptionPercentageColumn)
                {
                    // While a horizontal price calculation is in progress, edits to the price
                    // columns return at once. Nothing is re-propagated and the state is not
                    // refreshed; the finally block still logs the exit.
                    if (EQ_TradeOption__PerformingBusinessLogic_Horizontal) return;

                    // For the two price columns the document is adapted before the business logic
                    // runs, the reverse of the other columns.
                    EQ_TradeOption_Column_PricePerOptionPercentage__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                    EQ_TradeOption_Column_PricePerOptionPercentage__valueChanged_BusinessLogic    (tradeOption);
                }
                else if (column == dt.PricePerOptionColumn)
                {
                    if (EQ_TradeOption__PerformingBusinessLogic_Horizontal) return;

                    EQ_TradeOption_Column_PricePerOption__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                    EQ_TradeOption_Column_PricePerOption__valueChanged_BusinessLogic    (tradeOption);
                }
                else if (column == dt.PricePerOptionCurrencyColumn)
                {
                    EQ_TradeOption_Column_PricePerOptionCurrency__valueChanged_BusinessLogic    (tradeOption);
                }

                else if (column == dt.StrikeColumn)
                {
                    EQ_TradeOption_Column_Strike__valueChanged_BusinessLogic    (tradeOption);
                    EQ_TradeOption_Column_Strike__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                }
                else if (column == dt.StrikePercentageColumn)
                {
                    EQ_TradeOption_Column_StrikePercentage__valueChanged_BusinessLogic  (tradeOption);
                    EQ_TradeOption_Column_StrikePercentage__valueChanged_TradeAdapting  (tradeManager, tradeOption);
                }
                else if (column == dt.SubTypeColumn)
                {
                    EQ_TradeOption_Column_SubType__valueChanged_BusinessLogic           (tradeOption);
                    EQ_TradeOption_Column_SubType__valueChanged_TradeAdapting           (tradeManager, tradeOption);
                }
                else if (column == dt.FXColumn)
                {
                    EQ_TradeOption_Column_FX__valueChanged_BusinessLogic                (tradeOption);
                    EQ_TradeOption_Column_FX__valueChanged_TradeAdapting                (tradeManager, tradeOption);
                }

                else if (column == dt.OTC_or_XCHColumn)
                {
                    EQ_TradeOption_Column_OTC_or_XCH__valueChanged_TradeAdapting(tradeManager, tradeOption);
                }

                else if (column == dt.PaymentAmountColumn)
                {
                    EQ_TradeOption_Column_PaymentAmount__valueChanged_BusinessLogic    (tradeOption);
                }

                else if (column == dt.SettlementTypeColumn)
                {
                    EQ_TradeOption_Column_SettlementType__valueChanged_BusinessLogic    (tradeOption);
                    EQ_TradeOption_Column_SettlementType__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                }
                else if (column == dt.MasterAgreementColumn)
                {
                    EQ_TradeOption_Column_MasterAgreement__valueChanged_BusinessLogic    (tradeOption);
                    EQ_TradeOption_Column_MasterAgreement__valueChanged_TradeAdapting    (tradeManager, tradeOption);
                }

                // The refresh runs once per handled change, after the column handlers have
                // finished.
                EQ_TradeOption__RefreshState();
            }
            finally
            {
                // Restores the indent added before the try and logs the closing brace with the
                // same row, column and value.
                PropertyInstance_WithValue.DecreaseTabsIndentForLog();
                log.Debug(PropertyInstance_WithValue.TabsBeforeLog + "} TradeSet.TradeRow[" + tradeOption.Id + "]." + column + "=" + x);
            }
            #endregion

        }
        /// <summary>
        /// Computes the listed expiry date for a given year and month of the underlying found by
        /// its Reuters code. The exchange's expiry-day code, its holiday dates and its holiday
        /// direction rule are passed to EquityListedDerivativeExpiryCalculator.Compute.
        /// </summary>
        public DateTime EQ_FindListedExpiryDate(String underlyingReutersCode, Int32 year, Int32 month)
        {
            #region

            DataSetFactory.Equity.UnderlyingRow underlyingRow = Equity.Underlying.FindByReutersCode(underlyingReutersCode);

            String expiryDayInMonthCode;

            // Share rows are checked first, so an underlying with both share and index rows uses
            // the share option code. One with neither throws.
            if (underlyingRow.GetShareRows().Length != 0)
            {
                expiryDayInMonthCode = underlyingRow.ExchangeRow.ShareOptionExpiryDayInMonthCode;
            }
            else if (underlyingRow.GetIndexRows().Length != 0)
            {
                expiryDayInMonthCode = underlyingRow.ExchangeRow.IndexOptionExpiryDayInMonthCode;
            }
            else
            {
                throw new Exception();
            }

            // The exchange's holiday dates are collected as they are stored, as strings, and
            // passed on unchanged.
            List<String> nonAllowedTradingDays = new List<String>();

            foreach (DataSetFactory.Equity.HolidayRow holidayRow in underlyingRow.ExchangeRow.GetHolidayRows())
            {
                nonAllowedTradingDays.Add(holidayRow.Date);
            }

            // ExpiryDirectionIfHoliday tells the calculator which way to move when the computed
            // day falls in nonAllowedTradingDays.
            return EquityListedDerivativeExpiryCalculator.Compute(year, month, expiryDayInMonthCode, nonAllowedTradingDays, underlyingRow.ExchangeRow.ExpiryDirectionIfHoliday);

            #endregion
        }

        #endregion BEGIN_EQ_OPTION_ID

        /// <summary>
        /// Looks up the row for the current BrokerSpecificIntradayTradeId through the table's key
        /// lookup, after converting the value with Convert.ToInt32.
        /// </summary>
        private DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow EQ_TradeOption__findByBrokerSpecificIntradayTradeId()
        {
            #region

            return EQ_Trades_DataSet.TradeOption.FindByBrokerSpecificIntradayTradeId(Convert.ToInt32(this.BrokerSpecificIntradayTradeId.Value));

            #endregion
        }
        /// <summary>
        /// Linear scan returning the first row whose Id matches, or null when no row does; it does
        /// not depend on a key on Id.
        /// </summary>
        public DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow EQ_TradeOption__SearchById(Int32 id)
        {
            #region

            foreach (DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow in EQ_Trades_DataSet.TradeOption)
            {
                if (tradeOptionRow.Id == id)
                {
                    return tradeOptionRow;
                }
            }
            return null;

            #endregion
        }


        /// <summary>
        /// Tests whether the leg's row has the requested membership. A row that is not found gives
        /// false. For example, a row marked both strategy and delta-cross-synthetic gives false for
        /// (strategy true, synthetic false) and true for synthetic true.
        /// </summary>
        public Boolean EQ_TradeOption__BelongsTo(Int32 legId, Boolean belongsToStrategy, Boolean belongsToDeltaCrossSynthetic)
        {
            #region

            DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow = EQ_TradeOption__SearchById(legId);

            if (tradeOptionRow == null)
            {
                return false;
            }

            // Strategy membership without the synthetic flag: the row must be in the strategy and
            // not in the delta-cross synthetic.
            if (belongsToDeltaCrossSynthetic == false && belongsToStrategy == true)
            {
                if (tradeOptionRow.BelongsToDeltaCrossSynthetic == false && tradeOptionRow.BelongsToStrategy == true)
                {
                    return true;
                }
                return false;
            }
            else if (belongsToDeltaCrossSynthetic == true)
            {
                // When belongsToDeltaCrossSynthetic is true, only the row's synthetic flag is
                // checked and belongsToStrategy is not looked at.
                if (tradeOptionRow.BelongsToDeltaCrossSynthetic == true)
                {
                    return true;
                }

                return false;
            }
            else if (belongsToDeltaCrossSynthetic == false && belongsToStrategy == false)
            {
                // Both flags false asks for a plain leg, one that belongs to neither the strategy
                // nor the synthetic.
                if (tradeOptionRow.BelongsToDeltaCrossSynthetic == false && tradeOptionRow.BelongsToStrategy == false)
                {
                    return true;
                }
                return false;
            }
            else throw new Exception();

            #endregion
        }


        /// <summary>
        /// The refresh is done by MainForm, which receives this manager.
        /// </summary>
        public void EQ_TradeOption__RefreshState()
        {
            #region

            MainForm.TradeSetOptionRefreshState(this);

            #endregion
        }


        /// <summary>
        /// Chooses the percentage price input mode from the underlying's area code. The result is
        /// Undefined without an underlying, AEJ or JP for those exact codes, and No for any other
        /// code, including null.
        /// </summary>
        public EQ_TradeOption_PercentagePriceInput EQ_TradeOption__IsPercentagePriceInput(DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            #region

            if (UnderlyingRow == null)
            {
                return EQ_TradeOption_PercentagePriceInput.Undefined;
            }

            switch (UnderlyingAreaCode)
            {
                case "AEJ":
                    {
                        return EQ_TradeOption_PercentagePriceInput.AEJ;
                    }
                case "JP":
                    {
                        return EQ_TradeOption_PercentagePriceInput.JP;
                    }
                default:
                    {
                        return EQ_TradeOption_PercentagePriceInput.No;
                    }
            }

            #endregion
        }

        /// <summary>
        /// Returns the equity option percent-input node of a trade document. The AEJ node is
        /// checked before the JP node, and null is returned when neither is present.
        /// </summary>
        static public __EQ_OP_IN_EquityOptionPercentInput_ EQ_TradeOption__Find__EQ_OP_IN_EquityOptionPercentInput_(TradeManager tradeManager)
        {
            #region

            // The AEJ node's percent input is returned as it is, even when that child is itself
            // null.
            if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._AEJ_ != null)
            {
                return tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._AEJ_._EquityOptionPercentInput_;
            }

            // In the JP case this call can change the document, not only read it.
            if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._JP_ != null)
            {
                if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._JP_._EquityOptionPercentInput_ != null)
                {
                    return tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._JP_._EquityOptionPercentInput_._EquityOptionPercentInput_;
                }

                // When the nested JP node is absent, the JP EquityOptionPercentInput flag is set
                // to true first. The nested node is then read again and returned.
                tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._JP_.EquityOptionPercentInput.ValueBoolean = true;
                return tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._JP_._EquityOptionPercentInput_._EquityOptionPercentInput_;
            }

            // Documents with neither an AEJ nor a JP input node yield null.
            return null;

            #endregion
        }
    }
}
