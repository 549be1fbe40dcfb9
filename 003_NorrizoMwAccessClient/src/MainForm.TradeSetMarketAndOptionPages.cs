/*
 * Drives the equity trade-set tabs of the main form. It shows or hides the market-specific tab
 * pages, fills their editors from the focused trade-set manager or resets them, and marks
 * mandatory fields that are still empty. A market change first passes a confirmation in
 * EditValueChanging. SelectedIndexChanged then clears the selectors, deletes and resets every
 * trade kind, stores the new MarketName and refreshes page visibility. The per-page manageTabPage
 * methods share one activating flag; while the manager IsLoadingOrUnloading they copy its values
 * into editors (SetValue) or clear them (ResetValue). Almost everything reads the shared
 * focusedTradeSetManager field, and many paths dereference it directly, so they need a focused
 * manager.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.RichEdit;
using DevExpress.XtraGrid.Views.Base;
using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using Norrizo.MwAccess.TradeVariability;
using DevExpress.XtraGrid.Columns;

namespace Norrizo.MwAccess.Client
{
    //
    // Client for "MwAccess"
    //
    public partial class MainForm
    {
        // ======================================================================================== Section TradeSet_EQ_Delta

        public void TradeSetOptionDeltaRefreshState()
        {
            // -----

            bool tabPage_TradeSet_DeltaCrossIndex__HighlightIsNeeded = false;

            // The Delta-Cross-Index fields count as mandatory only while its Delta-Cross box is
            // ticked; otherwise the flag stays false.
            if (checkEdit_TradeSet_DeltaIndex_DeltaCross.Checked == true)
            {
                // The flag goes by reference to each label check and then to the page-level
                // overload below. With no focused manager the whole chain is null, and
                // IsNullOrEmpty(null) is true, so the buyer counts as missing.
                highlightMandatory(ref tabPage_TradeSet_DeltaCrossIndex__HighlightIsNeeded, labelControl_TradeSet_DeltaIndex_Buyer, string.IsNullOrEmpty(focusedTradeSetManager?.DeltaIndex_Buyer.ValueString));

                // Delta %, quantity and price count as missing when their typed value (decimal or
                // long) is null, whatever text the editor holds.
                highlightMandatory(ref tabPage_TradeSet_DeltaCrossIndex__HighlightIsNeeded, labelControl_TradeSet_DeltaIndex_DeltaPercent, focusedTradeSetManager?.DeltaIndex_DeltaPercent?.ValueDecimal == null);

                highlightMandatory(ref tabPage_TradeSet_DeltaCrossIndex__HighlightIsNeeded, labelControl_TradeSet_DeltaIndex_Quantity, focusedTradeSetManager?.DeltaIndex_Quantity?.ValueLong == null);

                highlightMandatory(ref tabPage_TradeSet_DeltaCrossIndex__HighlightIsNeeded, labelControl_TradeSet_DeltaIndex_FuturePrice, focusedTradeSetManager?.DeltaIndex_Price?.ValueDecimal == null);
            }

            // This runs even when the box is unticked. The flag is then still false, so any
            // earlier highlight on the page is cleared.
            highlightMandatory(xtraTabPage_TradeSet_DeltaCrossIndex, tabPage_TradeSet_DeltaCrossIndex__HighlightIsNeeded);


            // -----

            bool tabPage_TradeSet_DeltaCrossShare__HighlightIsNeeded = false;

            // Same rule for the Delta-Cross-Share page: its four fields are checked only while its
            // own Delta-Cross box is ticked.
            if (checkEdit_TradeSet_DeltaShare_DeltaCross.Checked == true)
            {
                highlightMandatory(ref tabPage_TradeSet_DeltaCrossShare__HighlightIsNeeded, labelControl_TradeSet_DeltaShare_Buyer, string.IsNullOrEmpty(focusedTradeSetManager?.DeltaShare_Buyer.ValueString));

                highlightMandatory(ref tabPage_TradeSet_DeltaCrossShare__HighlightIsNeeded, labelControl_TradeSet_DeltaShare_DeltaPercent, focusedTradeSetManager?.DeltaShare_DeltaPercent?.ValueDecimal == null);

                highlightMandatory(ref tabPage_TradeSet_DeltaCrossShare__HighlightIsNeeded, labelControl_TradeSet_DeltaShare_Quantity, focusedTradeSetManager?.DeltaShare_Quantity?.ValueLong == null);

                highlightMandatory(ref tabPage_TradeSet_DeltaCrossShare__HighlightIsNeeded, labelControl_TradeSet_DeltaShare_Price, focusedTradeSetManager?.DeltaShare_Price?.ValueDecimal == null);
            }

            // As for the index page, this also clears the share page's highlight when the box is
            // unticked.
            highlightMandatory(xtraTabPage_TradeSet_DeltaCrossShare, tabPage_TradeSet_DeltaCrossShare__HighlightIsNeeded);

            // -----
        }

        // ======================================================================================== Section TradeSet

        #region Section TradeSet

        private void comboBoxEdit_TradeSet_MarketName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // During load or unload the editor is filled by code, so no confirmation is asked. The
            // manager must not be null here.
            if (focusedTradeSetManager.IsLoadingOrUnloading)
                return;

            // A null OldValue means no market was set yet, so a first choice goes through without
            // a prompt. Answering No sets Cancel, so the editor keeps the old market.
            if ((e.OldValue != null) && (MessageBox.Show($"If you change the current value of 'Market Name' (which is '{((string)e.OldValue)}'), then all the Trades associated to the current 'TradeSet' will be definitely deleted and lost.\n\nDo you really want to delete all the associated Trades of the current 'TradeSet' ?", "TradeSet Modifying", MessageBoxButtons.YesNo) == DialogResult.No))
            {
                e.Cancel = true;
            }
        }

        private void comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The clearing below runs only for a user change. A load just sets the editor, and the
            // tab-page refresh at the end runs in both cases.
            if (focusedTradeSetManager.IsLoadingOrUnloading)
            {
            }
            else
            {
                // The selectors go back to "(all)", and the strategy goes to null. This happens
                // before any trades are deleted.
                focusedTradeSetManager.EQ_Selecting_ContainsName.Set_Xml_Propagate_BusinessLogic_Gui("(all)");

                focusedTradeSetManager.EQ_Selecting_DerivativeClassName.Set_Xml_Propagate_BusinessLogic_Gui("(all)");

                focusedTradeSetManager.EQ_Selecting_FilterName.Set_Xml_Propagate_BusinessLogic_Gui("(all)");

                focusedTradeSetManager.EQ_Selecting_LegsName.Set_Xml_Propagate_BusinessLogic_Gui("(all)");

                focusedTradeSetManager.EQ_Selecting_StrategyName.Set_Xml_Propagate_BusinessLogic_Gui(null);

                // The strategy's reset takes its legs out of the set; the other legs leave it here.
                focusedTradeSetManager.EQ_TradeOption__DeleteTrades(false, false);
                focusedTradeSetManager.EQ_TradeOption__DeleteTrades(false, true);
                // After the option legs, the variance, dividend and equity swap trades are deleted
                // in turn.
                focusedTradeSetManager.EQ_TradeVarSwap__DeleteTrades();
                focusedTradeSetManager.EQ_TradeDivSwap__DeleteTrades();
                focusedTradeSetManager.EQ_TradeEquitySwap__DeleteTrades();

                // The underlying is cleared only after all trades are gone. Each trade kind is
                // then reset.
                focusedTradeSetManager.EQ_Underlying_ReutersCode.Set_Xml_Propagate_BusinessLogic_Gui(null);

                focusedTradeSetManager.EQ_TradeOption__Reset();

                focusedTradeSetManager.EQ_TradeVarSwap__Reset();

                focusedTradeSetManager.EQ_TradeDivSwap__Reset();

                focusedTradeSetManager.EQ_TradeEquitySwap__Reset();

                // Trade rows are the parents of the per-kind rows (see GetTradeOptionRows below).
                // Clearing them last empties the set completely.
                focusedTradeSetManager.EQ_Trades_DataSet.Trade.Clear();

                // The total becomes null, and the leg ids and trade keys are saved for the now
                // empty set.
                focusedTradeSetManager.TotalNumberOfTrades__Set_Gui_Trades(null);
                focusedTradeSetManager.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();

                // The new market is stored only after everything is cleared, and the trade-set
                // state is then recomputed from that empty set.
                focusedTradeSetManager.MarketName = (string)comboBoxEdit_TradeSet_MarketName.EditValue;

                focusedTradeSetManager.TradeSetState__Update();
            }

            // Pages are shown or hidden from the selected item even on load, so a loaded trade set
            // gets its market's pages.
            TradeSet__refreshMarketTabPagesVisibility((string)comboBoxEdit_TradeSet_MarketName.SelectedItem);
        }

        public void TextEdit_TradeSet_TotalNumberOfTrades_SetValue(TradeSetManager tradeSetManager)
        {
            // Only the focused manager may write to the form. A manager that is not focused can
            // call this without changing the editor.
            if (IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(tradeSetManager))
            {
                textEdit_TradeSet_TotalNumberOfTrades.EditValue = tradeSetManager.TotalNumberOfTrades;
            }
        }

        public void textEdit_TradeSet_TradeState__SetValue(TradeSetManager tradeSetManager)
        {
            // Same focus guard. The enum state is turned into its display text before it is shown.
            if (IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(tradeSetManager))
            {
                textEdit_TradeSet_TradeState.EditValue = TradeStates.ConvertTradeStateToString_Displayed(tradeSetManager.TradeSetState);
            }
        }

        #endregion  Section TradeSet

        #region Section TradeSet_EQ_TradeOption

        #region Delta-Cross-Synthetic

        public void CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic__BusinessLogic_After(bool includesDeltaCrossSynthetic)
        {
            // The synthetic group is toggled first. The delta pages then follow, because they are
            // hidden whenever the synthetic box is ticked.
            TradeSet_EQ_TradeOption_refreshIncludeDeltaCrossSynthetic(includesDeltaCrossSynthetic);
            TradeSet_RefreshFirstLegDeltaTabPage();
        }

        private void TradeSet_EQ_TradeOption_refreshIncludeDeltaCrossSynthetic(bool includesDeltaCrossSynthetic)
        {
            // Visibility and editability move together. Ticked shows the group and makes Delta %
            // and Synthetic Strike editable; unticked hides it and makes both read-only.
            groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Visible = includesDeltaCrossSynthetic;

            if (includesDeltaCrossSynthetic == true)
            {
                TextEdit_TradeSet_EQ_TradeOption_DeltaPercent.IsReadOnly = false;
                TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.IsReadOnly = false;
            }
            else
            {
                TextEdit_TradeSet_EQ_TradeOption_DeltaPercent.IsReadOnly = true;
                TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.IsReadOnly = true;
            }
        }
        #endregion  Delta-Cross-Synthetic

        private void simpleButton_TradeSet_EQ_TradeOption_Remove_Click(object sender, EventArgs e)
        {
            // The focused row decides which leg is removed.
            int focusedRowHandle = gridView_TradeSet_EQ_Options.FocusedRowHandle;

            DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow row = (DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow)gridView_TradeSet_EQ_Options.GetDataRow(focusedRowHandle);

            // GetDataRow gives null when no data row is focused, for example on an empty grid. The
            // user then gets a message and nothing is deleted.
            if (row == null)
            {
                MessageBox.Show("There is no Trade to delete.");

                return;
            }

            // The manager deletes the leg itself; the grid is bound to the manager's TradeOption
            // table.
            focusedTradeSetManager.EQ_TradeOption__DeleteAddedLeg(row);
        }

        #endregion Section TradeSet_EQ_TradeOption

        // ======================================================================================== Section TradeSet_EQ_Selecting

        #region Section TradeSet_EQ_Option

        private void comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_EQ(bool activating)
        {
            // The same flag goes to each EQ page in this order: Selecting, Underlyings, Options,
            // variance swaps, dividend swaps, equity swaps. True shows and binds the pages; false
            // hides, unbinds or resets them.
            method_TradeSet_EQ_Selecting_ManageTabPage(activating);

            method_TradeSet_EQ_Underlyings_manageTabPage(activating);

            TradeSet_EQ_TradeOption__manageTabPage(activating);

            TradeSet_EQ_TradeVarSwap__manageTabPage(activating);

            TradeSet_EQ_TradeDivSwap_manageTabPage(activating);

            TradeSet_EQ_TradeEquitySwap_manageTabPage(activating);
        }

        public void TradeSet_RefreshFirstLegDeltaTabPage()
        {
            // The share page shows only when the first trade's path __, _EQ_, _OP_ reaches a
            // non-null _SH_, and the index page when it reaches _IN_. Neither shows while
            // Delta-Cross-Synthetic is ticked. A null anywhere, including no manager or no first
            // trade, hides the page.
            xtraTabPage_TradeSet_DeltaCrossShare.PageVisible = ((focusedTradeSetManager?.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_ != null) && (checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Checked == false));
            xtraTabPage_TradeSet_DeltaCrossIndex.PageVisible = ((focusedTradeSetManager?.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._IN_ != null) && (checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Checked == false));

            // Editor visibility follows the manager's DeltaCross flags, not page visibility. A
            // null manager or flag is read as false, so the editors are hidden.
            bool tabPage_DeltaCrossShare__isVisible = focusedTradeSetManager?.DeltaShare_DeltaCross?.ValueBoolean ?? false;

            bool tabPage_DeltaCrossIndex__isVisible = focusedTradeSetManager?.DeltaIndex_DeltaCross?.ValueBoolean ?? false;

            // Offshore Cross needs both the share Delta-Cross flag and a non-null _AEJ_ under
            // _SH_. Either one missing hides it.
            bool underlyingTargetIsEtf = focusedTradeSetManager?.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._AEJ_ != null;

            ComboBoxEdit_TradeSet_DeltaShare_Buyer.Visible = tabPage_DeltaCrossShare__isVisible;
            TextEdit_TradeSet_DeltaShare_Seller.Visible = tabPage_DeltaCrossShare__isVisible;
            TextEdit_TradeSet_DeltaShare_RIC.Visible = tabPage_DeltaCrossShare__isVisible;
            TextEdit_TradeSet_DeltaShare_DeltaPercent.Visible = tabPage_DeltaCrossShare__isVisible;
            TextEdit_TradeSet_DeltaShare_Quantity.Visible = tabPage_DeltaCrossShare__isVisible;
            TextEdit_TradeSet_DeltaShare_Price.Visible = tabPage_DeltaCrossShare__isVisible;

            CheckEdit_TradeSet_DeltaShare_OffshoreCross.Visible = tabPage_DeltaCrossShare__isVisible && underlyingTargetIsEtf;

            ComboBoxEdit_TradeSet_DeltaIndex_Buyer.Visible = tabPage_DeltaCrossIndex__isVisible;
            TextEdit_TradeSet_DeltaIndex_Seller.Visible = tabPage_DeltaCrossIndex__isVisible;
            TextEdit_TradeSet_DeltaIndex_Future.Visible = tabPage_DeltaCrossIndex__isVisible;
            TextEdit_TradeSet_DeltaIndex_Index.Visible = tabPage_DeltaCrossIndex__isVisible;
            ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Visible = tabPage_DeltaCrossIndex__isVisible;
            TextEdit_TradeSet_DeltaIndex_DeltaPercent.Visible = tabPage_DeltaCrossIndex__isVisible;
            TextEdit_TradeSet_DeltaIndex_Quantity.Visible = tabPage_DeltaCrossIndex__isVisible;
            TextEdit_TradeSet_DeltaIndex_Price.Visible = tabPage_DeltaCrossIndex__isVisible;
        }

        public void TradeSetSelectingRefreshState()
        {
            // -----

            bool tabPage_TradeSet_EQ_Selecting__HighlightIsNeeded = false;

            // The page is highlighted only when the strategy text is exactly "(no selection)".
            // With no manager the left side is null, which is not equal, so there is no highlight.
            highlightMandatory(ref tabPage_TradeSet_EQ_Selecting__HighlightIsNeeded, labelControl_TradeSet_EQ_StrategyName, focusedTradeSetManager?.EQ_Selecting_StrategyName.ValueString == "(no selection)");

            highlightMandatory(xtraTabPage_TradeSet_EQ_Selecting, tabPage_TradeSet_EQ_Selecting__HighlightIsNeeded);
        }

        private void method_TradeSet_EQ_Selecting_ManageTabPage(bool activating)
        {
            if (activating == true)
            {
                // Editors are filled from the manager only during a load. A user-driven activation
                // leaves their values as the manager already set them.
                if (focusedTradeSetManager.IsLoadingOrUnloading == true)
                {
                    TextEdit_TradeSet_EQ_Underlying_ReutersCode.SetValue();
                    ComboBoxEdit_TradeSet_EQ_DerivativeClassName.SetValue();
                    ComboBoxEdit_TradeSet_EQ_FilterName.SetValue();
                    ComboBoxEdit_TradeSet_EQ_ContainsName.SetValue();
                    ComboBoxEdit_TradeSet_EQ_LegsName.SetValue();
                    ComboBoxEdit_TradeSet_EQ_StrategyName.SetValue();
                }

                // The Selecting page shows only while the manager has no UtsDeal.
                xtraTabPage_TradeSet_EQ_Selecting.PageVisible = (focusedTradeSetManager.UtsDeal == null);
            }
            else
            {
                xtraTabPage_TradeSet_EQ_Selecting.PageVisible = false;

                // With no manager, or during unload, only the editors are cleared. Otherwise the
                // defaults are written into the manager through the non-Gui setter.
                if ((focusedTradeSetManager == null) || (focusedTradeSetManager.IsLoadingOrUnloading == true))
                {
                    TextEdit_TradeSet_EQ_Underlying_ReutersCode.ResetValue();
                    ComboBoxEdit_TradeSet_EQ_DerivativeClassName.ResetValue();
                    ComboBoxEdit_TradeSet_EQ_FilterName.ResetValue();
                    ComboBoxEdit_TradeSet_EQ_ContainsName.ResetValue();
                    ComboBoxEdit_TradeSet_EQ_LegsName.ResetValue();
                    ComboBoxEdit_TradeSet_EQ_StrategyName.ResetValue();
                }
                else
                {
                    focusedTradeSetManager.EQ_Underlying_ReutersCode.Set_Xml_Propagate_BusinessLogic(null, false);
                    focusedTradeSetManager.EQ_Selecting_DerivativeClassName.Set_Xml_Propagate_BusinessLogic("(all)", false);
                    focusedTradeSetManager.EQ_Selecting_FilterName.Set_Xml_Propagate_BusinessLogic("(all)", false);
                    focusedTradeSetManager.EQ_Selecting_ContainsName.Set_Xml_Propagate_BusinessLogic("(all)", false);
                    focusedTradeSetManager.EQ_Selecting_LegsName.Set_Xml_Propagate_BusinessLogic("(all)", false);
                    focusedTradeSetManager.EQ_Selecting_StrategyName.Set_Xml_Propagate_BusinessLogic(null, false);
                }
            }

            // Runs on both activation and deactivation, so the include boxes always match the
            // current trades.
            CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
        }

        public void CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh()
        {
            // Each flag turns true at most once during the scan and never goes back to false.
            bool tradesCountsByDerivativeTypeName__has__OPTION = false;
            bool tradesCountsByDerivativeTypeName__has__VARIANCESWAP = false;
            bool tradesCountsByDerivativeTypeName__has__DIVIDENDSWAP = false;
            bool tradesCountsByDerivativeTypeName__has__EQUITYSWAP = false;

            // With no manager all four flags stay false, so every include box ends up unticked.
            if (focusedTradeSetManager != null)
            {
                foreach (TradeSet_EQ_DataSet.TradeRow tradeRow in focusedTradeSetManager.EQ_Trades_DataSet.Trade)
                {
                    // A kind counts only when a trade row has exactly one child row of it. A row
                    // with one TradeOption child sets the option flag; a row with two would not.
                    if ((tradesCountsByDerivativeTypeName__has__OPTION == false) && (tradeRow.GetTradeOptionRows().Length == 1))
                        tradesCountsByDerivativeTypeName__has__OPTION = true;

                    if ((tradesCountsByDerivativeTypeName__has__VARIANCESWAP == false) && (tradeRow.GetTradeVarSwapRows().Length == 1))
                        tradesCountsByDerivativeTypeName__has__VARIANCESWAP = true;

                    if ((tradesCountsByDerivativeTypeName__has__DIVIDENDSWAP == false) && (tradeRow.GetTradeDivSwapRows().Length == 1))
                        tradesCountsByDerivativeTypeName__has__DIVIDENDSWAP = true;

                    if ((tradesCountsByDerivativeTypeName__has__EQUITYSWAP == false) && (tradeRow.GetTradeEquitySwapRows().Length == 1))
                        tradesCountsByDerivativeTypeName__has__EQUITYSWAP = true;
                }
            }

            // Each box is assigned only when it differs from the scan, so an unchanged box is not
            // written again.
            if (checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Checked != tradesCountsByDerivativeTypeName__has__OPTION)
                checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Checked = tradesCountsByDerivativeTypeName__has__OPTION;

            if (checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Checked != tradesCountsByDerivativeTypeName__has__VARIANCESWAP)
                checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Checked = tradesCountsByDerivativeTypeName__has__VARIANCESWAP;

            if (checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Checked != tradesCountsByDerivativeTypeName__has__DIVIDENDSWAP)
                checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Checked = tradesCountsByDerivativeTypeName__has__DIVIDENDSWAP;

            if (checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Checked != tradesCountsByDerivativeTypeName__has__EQUITYSWAP)
                checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Checked = tradesCountsByDerivativeTypeName__has__EQUITYSWAP;

            // An added or removed leg may be the set's new first leg, whose Delta-Cross pages show.
            TradeSet_RefreshFirstLegDeltaTabPage();
        }

        public void LabelControl_TradeSet_EQ_NumberOfSelectableStrategies__SetValue(int numberOfSelectableStrategies)
        {
            labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Text = numberOfSelectableStrategies.ToString();
        }
        #endregion Section TradeSet_EQ_Selecting

        // ======================================================================================== Section TradeSet_EQ_TradeDivSwap

        #region Section TradeSet_EQ_TradeDivSwap
        private void TradeSet_EQ_TradeDivSwap_manageTabPage(bool activating)
        {
            if (activating == true)
            {
                // Binding to the manager's TradeDivSwap table makes grid edits land in that
                // DataSet.
                gridControl_TradeSet_EQ_TradeDivSwap.DataSource = focusedTradeSetManager.EQ_Trades_DataSet.TradeDivSwap;

                // Columns are fitted after binding, so their widths follow the loaded rows.
                gridView_TradeSet_EQ_TradeDivSwap.BestFitColumns();

                // The manager computes which columns have gaps and calls back the header method
                // below. The page is shown only after that.
                focusedTradeSetManager.EQ_TradeDivSwap__RefreshColumnHeaderForeColors();

                xtraTabPage_TradeSet_EQ_DividendSwaps.PageVisible = true;
            }
            else
            {
                // On deactivation the page is hidden before the grid is unbound.
                xtraTabPage_TradeSet_EQ_DividendSwaps.PageVisible = false;

                gridControl_TradeSet_EQ_TradeDivSwap.DataSource = null;
            }

        }

        public void EQ_TradeDivSwap__RefreshColumnHeaderForeColor(string fieldName, bool hasMissingValue)
        {
            // fieldName must name a column of the dividend-swap grid view.
            GridColumn gridColumn = gridView_TradeSet_EQ_TradeDivSwap.Columns[fieldName];

            // A column with a missing value gets a blue bold header; otherwise black regular. Each
            // time, a new Font is built from the current one with only the style changed.
            if (hasMissingValue == true)
            {
                gridColumn.AppearanceHeader.ForeColor = Color.Blue;
                gridColumn.AppearanceHeader.Font = new Font(gridColumn.AppearanceHeader.Font, FontStyle.Bold);
            }
            else
            {
                gridColumn.AppearanceHeader.ForeColor = Color.Black;
                gridColumn.AppearanceHeader.Font = new Font(gridColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
        }

        #endregion Section TradeSet_EQ_TradeDivSwap

        // ======================================================================================== Section TradeSet_EQ_TradeOption

        #region Section TradeSet_EQ_TradeOption

        private void TradeSet_EQ_TradeOption__manageTabPage(bool activating)
        {
            if (activating == true)
            {
                // The option grid is bound to the manager's TradeOption table.
                gridControl_TradeSet_EQ_TradeOption.DataSource = focusedTradeSetManager.EQ_Trades_DataSet.TradeOption;

                // Only during a load are the option and delta editors filled from the manager. For
                // a user-driven activation their values are already in place.
                if (focusedTradeSetManager.IsLoadingOrUnloading == true)
                {
                    // Option Quantity (common in each row)

                    TextEdit_TradeSet_EQ_TradeOption_Quantity.SetValue();

                    // Option Price % in the option pricer void

                    TextEdit_TradeSet_EQ_TradeOption_PricePercentage.SetValue();

                    // Option Price (PricePerOption) per row

                    TextEdit_TradeSet_EQ_TradeOption_Price.SetValue();
                    
                    // Option Price Currency (common in each row)

                    TextEdit_TradeSet_EQ_TradeOption_PriceCurrency.SetValue();

                    // Option Payment Amount (PricePerOptionAmount) per row

                    TextEdit_TradeSet_EQ_TradeOption_PaymentAmount.SetValue();

                    // Option Mono Expiry (common in each row)

                    CheckEdit_TradeSet_EQ_TradeOption_MonoExpiry.SetValue();

                    // Option Delta-Cross-Synthetic (common in each row)

                    CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.SetValue();

                    // Option Master Agreement (common in each row)

                    ComboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.SetValue();
                    // Error marks for the master agreement are applied right after its editor gets
                    // its value.
                    focusedTradeSetManager.EQ_TradeOption_MasterAgreement.SetGuiErrorsIfNeeded();

                    // Option Settlement Type (common in each row)

                    ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.SetValue();

                    // Option SubType (common in each row)

                    ComboBoxEdit_TradeSet_EQ_TradeOption_SubType.SetValue();

                    // Option FX (common in each row)

                    TextEdit_TradeSet_EQ_TradeOption_FX.SetValue();

                    // Delta-Cross-Synthetic : Option Delta %
                    TextEdit_TradeSet_EQ_TradeOption_DeltaPercent.SetValue();

                    // Delta-Cross-Synthetic : Synthetic Strike
                    TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.SetValue();

                    // Shares : Delta-Cross-Shares

                    CheckEdit_TradeSet_DeltaShare_DeltaCross.SetValue();

                    // Shares : Buyer

                    ComboBoxEdit_TradeSet_DeltaShare_Buyer.SetValue();

                    // Shares : Seller

                    TextEdit_TradeSet_DeltaShare_Seller.SetValue();

                    // Shares : RIC

                    TextEdit_TradeSet_DeltaShare_RIC.SetValue();

                    // Shares : Delta %

                    TextEdit_TradeSet_DeltaShare_DeltaPercent.SetValue();

                    // Shares : Quantity

                    TextEdit_TradeSet_DeltaShare_Quantity.SetValue();

                    // Shares : Price

                    TextEdit_TradeSet_DeltaShare_Price.SetValue();

                    // Shares : Offshore Cross

                    CheckEdit_TradeSet_DeltaShare_OffshoreCross.SetValue();

                    // Indices : Delta-Cross-Indices

                    CheckEdit_TradeSet_DeltaIndex_DeltaCross.SetValue();

                    // Indices : Buyer

                    ComboBoxEdit_TradeSet_DeltaIndex_Buyer.SetValue();

                    // Indices : Seller

                    TextEdit_TradeSet_DeltaIndex_Seller.SetValue();

                    // Indices : Future

                    TextEdit_TradeSet_DeltaIndex_Future.SetValue();

                    // Indices : Index

                    TextEdit_TradeSet_DeltaIndex_Index.SetValue();

                    // Indices : FutureMaturity

                    ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.SetValue();

                    // Indices : Delta %

                    TextEdit_TradeSet_DeltaIndex_DeltaPercent.SetValue();

                    // Indices : Quantity

                    TextEdit_TradeSet_DeltaIndex_Quantity.SetValue();

                    // Indices : Price

                    TextEdit_TradeSet_DeltaIndex_Price.SetValue();
                }

                // The state refresh runs whether or not a load is in progress, so highlights
                // always match the current rows.
                focusedTradeSetManager.EQ_TradeOption__RefreshState();

                xtraTabPage_TradeSet_EQ_Options.PageVisible = true;
            }
            else
            {
                // Deactivation hides the page, unbinds the grid, then resets every editor that
                // activation can fill.
                xtraTabPage_TradeSet_EQ_Options.PageVisible = false;

                gridControl_TradeSet_EQ_TradeOption.DataSource = null;

                // Option Quantity (common in each row)

                TextEdit_TradeSet_EQ_TradeOption_Quantity.ResetValue();

                // Option Price % in the option pricer void

                TextEdit_TradeSet_EQ_TradeOption_PricePercentage.ResetValue();

                // Option Price (PricePerOption) per row

                TextEdit_TradeSet_EQ_TradeOption_Price.ResetValue();

                // Option Price Currency (common in each row)

                TextEdit_TradeSet_EQ_TradeOption_PriceCurrency.ResetValue();

                // Option Payment Amount (PricePerOptionAmount) per row

                TextEdit_TradeSet_EQ_TradeOption_PaymentAmount.ResetValue();

                // Option Mono Expiry (common in each row)

                CheckEdit_TradeSet_EQ_TradeOption_MonoExpiry.ResetValue();

                // Option Delta-Cross-Synthetic (common in each row)

                CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.ResetValue();

                // Option Master Agreement (common in each row)

                ComboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.ResetValue();

                // Option Settlement Type (common in each row)

                ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.ResetValue();

                // Option SubType (common in each row)

                ComboBoxEdit_TradeSet_EQ_TradeOption_SubType.ResetValue();

                // Option FX (common in each row)

                TextEdit_TradeSet_EQ_TradeOption_FX.ResetValue();

                // Delta-Cross-Synthetic : Option Delta %

                TextEdit_TradeSet_EQ_TradeOption_DeltaPercent.ResetValue();

                // Delta-Cross-Synthetic : Synthetic Strike
                TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.ResetValue();

                // Shares : Delta-Cross-Shares

                CheckEdit_TradeSet_DeltaShare_DeltaCross.ResetValue();

                // Shares : Buyer

                ComboBoxEdit_TradeSet_DeltaShare_Buyer.ResetValue();

                // Shares : Seller

                TextEdit_TradeSet_DeltaShare_Seller.ResetValue();

                // Shares : RIC

                TextEdit_TradeSet_DeltaShare_RIC.ResetValue();

                // Shares : Delta %

                TextEdit_TradeSet_DeltaShare_DeltaPercent.ResetValue();

                // Shares : Quantity

                TextEdit_TradeSet_DeltaShare_Quantity.ResetValue();

                // Shares : Price

                TextEdit_TradeSet_DeltaShare_Price.ResetValue();

                // Shares : Offshore Cross

                CheckEdit_TradeSet_DeltaShare_OffshoreCross.ResetValue();

                // Indices : Delta-Cross-Indices

                CheckEdit_TradeSet_DeltaIndex_DeltaCross.ResetValue();

                // Indices : Buyer

                ComboBoxEdit_TradeSet_DeltaIndex_Buyer.ResetValue();

                // Indices : Seller

                TextEdit_TradeSet_DeltaIndex_Seller.ResetValue();

                // Indices : Future

                TextEdit_TradeSet_DeltaIndex_Future.ResetValue();

                // Indices : Index

                TextEdit_TradeSet_DeltaIndex_Index.ResetValue();

                // Indices : FutureMaturity

                ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.ResetValue();

                // Indices : Delta %

                TextEdit_TradeSet_DeltaIndex_DeltaPercent.ResetValue();

                // Indices : Quantity

                TextEdit_TradeSet_DeltaIndex_Quantity.ResetValue();

                // Indices : Price

                TextEdit_TradeSet_DeltaIndex_Price.ResetValue();
            }

            // Both branches end by recomputing the Delta-Cross pages. After a reset this reads the
            // synthetic box's reset state.
            TradeSet_RefreshFirstLegDeltaTabPage();
        }

        public void EQ_TradeOption__RefreshColumnHeaderForeColor(string fieldName, bool hasMissingValue)
        {
            // fieldName must name a column of the option grid view.
            GridColumn gridColumn = gridView_TradeSet_EQ_Options.Columns[fieldName];

            // Same styling as the dividend-swap headers: blue bold marks a gap, and black regular
            // clears it.
            if (hasMissingValue == true)
            {
                gridColumn.AppearanceHeader.ForeColor = Color.Blue;
                gridColumn.AppearanceHeader.Font = new Font(gridColumn.AppearanceHeader.Font, FontStyle.Bold);
            }
            else
            {
                gridColumn.AppearanceHeader.ForeColor = Color.Black;
                gridColumn.AppearanceHeader.Font = new Font(gridColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
        }

        public void TradeSetOptionRefreshState(TradeSetManager tradeSetManager)
        {
            // With no DataSet nothing is refreshed, and the existing highlights stay as they are.
            if (tradeSetManager.EQ_Trades_DataSet != null)
            {
                var table = tradeSetManager.EQ_Trades_DataSet.TradeOption;

                // Select() with no filter returns every current row and leaves out deleted ones.
                // An empty table makes every label check below false.
                bool noTrade = (table.Select().Length == 0);

                bool isReadOnly = ((tradeSetManager.TradeManagers != null) && tradeSetManager.TradeManagers.Values.All(t => TradeStates.ComputeIsReadOnlyFromTradeState(t.Info__TradeStateEnum) == true));

                bool hasError = false;

                // The manager must not be null. Quantity and master agreement are mandatory only
                // once at least one option row exists.
                highlightMandatory(ref hasError, labelControl_TradeSet_EQ_TradeOption_Quantity, noTrade == false && (tradeSetManager.EQ_TradeOption_Quantity.ValueLong == null));
                highlightMandatory(ref hasError, labelControl_TradeSet_EQ_TradeOption_MasterAgreement, noTrade == false && (string.IsNullOrEmpty(tradeSetManager.EQ_TradeOption_MasterAgreement.ValueString)));

                // FX and settlement type are checked only while their editors are visible. A
                // hidden editor never marks the page.
                if (TextEdit_TradeSet_EQ_TradeOption_FX.Visible == true)
                    highlightMandatory(ref hasError, labelControl_TradeSet_EQ_TradeOption_FX, noTrade == false && (tradeSetManager.EQ_TradeOption_FX.ValueDecimal == null));

                if (ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Visible == true)
                    highlightMandatory(ref hasError, labelControl_TradeSet_EQ_TradeOption_SettlementType, noTrade == false && (string.IsNullOrEmpty(tradeSetManager.EQ_TradeOption_SettlementType.ValueString)));

                // A null synthetic flag is read as false. Delta % and Synthetic Strike are then
                // not required.
                if (tradeSetManager.EQ_TradeOption_IncludesDeltaCrossSynthetic?.ValueBoolean ?? false)
                {
                    highlightMandatory(ref hasError, labelControl_TradeSet_EQ_TradeOption_DeltaPercent, noTrade == false && (tradeSetManager.EQ_TradeOption_DeltaPercent.ValueDecimal == null));

                    highlightMandatory(ref hasError, labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike, noTrade == false && (tradeSetManager.EQ_TradeOption_DeltaCrossSyntheticStrike.ValueDecimal == null));
                }

                // Each column check can set hasError by reference and recolors its header. The
                // order does not matter, because the flag is only ever set to true.
                EQ_TradeOption__RefreshColumnHeaderForeColor(ref hasError, table, table.LegalEntityADirectionColumn.ColumnName);
                EQ_TradeOption__RefreshColumnHeaderForeColor(ref hasError, table, table.MultiplierColumn.ColumnName);
                EQ_TradeOption__RefreshColumnHeaderForeColor(ref hasError, table, table.DerivativeTypeColumn.ColumnName);
                EQ_TradeOption__RefreshColumnHeaderForeColor(ref hasError, table, table.ExpiryDateColumn.ColumnName);
                EQ_TradeOption__RefreshColumnHeaderForeColor(ref hasError, table, table.StrikeColumn.ColumnName);
                EQ_TradeOption__RefreshColumnHeaderForeColor(ref hasError, table, table.PricePerOptionColumn.ColumnName);

                // The page is highlighted if any label or any column header was marked.
                this.highlightMandatory(xtraTabPage_TradeSet_EQ_Options, hasError);
            }
        }

        /// <summary>
        /// The scan stops at the first row whose cell converts to "". A DBNull cell converts to "",
        /// so null and empty values both count as missing.
        /// </summary>
        private void EQ_TradeOption__RefreshColumnHeaderForeColor(ref bool hasError, TradeSet_EQ_DataSet.TradeOptionDataTable table, string columnName)
        {
            bool hasMissingValue = false;

            foreach (DataRow dataRow in table.Select())
            {
                TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow = (TradeSet_EQ_DataSet.TradeOptionRow)dataRow;

                if (((DataRow)tradeOptionRow)[columnName].ToString() == "")
                {
                    hasMissingValue = true;
                    // hasError is only set here, never cleared, so an error found by an earlier
                    // check is kept.
                    hasError = true;

                    break;
                }
            }

            // The header is always restyled. An empty table leaves hasMissingValue false and turns
            // the header back to black regular.
            EQ_TradeOption__RefreshColumnHeaderForeColor(columnName, hasMissingValue);
        }

        private void simpleButton_TradeSet_EQ_TradeOption_Add_Click(object sender, EventArgs e)
        {
            // The manager inserts the new leg into the bound TradeOption table, so the grid shows
            // it.
            focusedTradeSetManager.EQ_TradeOption__InsertAddedLeg();
        }
        #endregion Section TradeSet_EQ_TradeOption

        // ======================================================================================== Section TradeSet_EQ_Underlyings

        #region Section TradeSet_EQ_Underlyings
        private void method_TradeSet_EQ_Underlyings_manageTabPage(bool activating)
        {
            // Page visibility simply follows the activating flag.
            if (activating == true)
            {
                xtraTabPage_TradeSet_EQ_Underlying.PageVisible = true;
            }
            else
            {
                xtraTabPage_TradeSet_EQ_Underlying.PageVisible = false;
            }
        }

        /// <summary>
        /// The page shows the chosen underlying (its name, ISIN, exchange, currency and area), however it is chosen, and the
        /// Selecting page its strategy selectors.
        /// </summary>
        public void TextEdit_TradeSet_EQ_Underlying_ReutersCode__BusinessLogic_After()
        {
            // The underlying fields are filled from the XML before the Selecting tab is set up for
            // that underlying.
            method_TradeSet_EQ_Underlying__populateGuiFromXml();
            focusedTradeSetManager.EQ_ConfigureSelectingTabGui();
        }

        private void simpleButton_TradeSet_EQ_Underlyings_InsertShare_Click(object sender, EventArgs e)
        {
            // Share and index insertion share one handler and differ only in the UnderlyingType
            // passed.
            simpleButton_TradeSet_EQ_Underlyings_Insert__Click(UnderlyingType.Share);
        }

        private void simpleButton_TradeSet_EQ_Underlyings_InsertIndex_Click(object sender, EventArgs e)
        {
            simpleButton_TradeSet_EQ_Underlyings_Insert__Click(UnderlyingType.Index);
        }

        private void simpleButton_TradeSet_EQ_Underlyings_Insert__Click(UnderlyingType underlyingType)
        {
            // The dialog gets the manager's Equity, the wanted underlying type and the data
            // storage directory.
            SelectEquityForm selectedEquityForm = new SelectEquityForm(focusedTradeSetManager.Equity, underlyingType, DataStoragesDirectoryInfo);

            DialogResult dr = selectedEquityForm.ShowDialog();

            switch (dr)
            {
                case DialogResult.OK:
                    {
                        // The chosen Reuters code is read before the form is disposed, then goes
                        // through the same setter the market change uses.
                        focusedTradeSetManager.EQ_Underlying_ReutersCode.Set_Xml_Propagate_BusinessLogic_Gui(selectedEquityForm.ReutersCode);

                        selectedEquityForm.Dispose();
                    }
                    break;

                case DialogResult.Cancel:
                    {
                        selectedEquityForm.Dispose();
                    }
                    break;

                // Any dialog result other than OK or Cancel throws, so the state refresh below is
                // skipped.
                default:
                    {
                        throw new Exception();
                    }
            }

            // The underlying page state is refreshed after both OK and Cancel.
            TradeSetUnderlyingRefreshState();
        }
        #endregion Section TradeSet_EQ_Underlyings
    }
}
