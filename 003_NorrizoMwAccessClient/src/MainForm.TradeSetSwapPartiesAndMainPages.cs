/*
 * Drives the trade-set pages of the main form for the focused trade set, held in
 * focusedTradeSetManager. The equity-swap and variance-swap grids are bound to that manager's
 * EQ_Trades_DataSet tables when their tab page is activated and unbound when it is hidden. Add and
 * remove buttons for equity, dividend and variance swap rows hand the row work to the manager. The
 * Parties page fills its pick lists once, then pushes values into its control wrappers or resets
 * them. The refresh-state methods check the mandatory fields and pass a shared missing-value flag
 * on to the tab-page highlight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.BrokerActivity;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Shows or hides the equity-swap page. On activation the grid is bound first, because
        /// BestFitColumns sizes columns from the rows that are bound at that moment; then the
        /// manager refreshes the header colours and the page is made visible. On deactivation the
        /// page is hidden before the DataSource is cleared, so the grid holds no reference to the
        /// manager's table while another trade set may be focused.
        /// </summary>
        private void TradeSet_EQ_TradeEquitySwap_manageTabPage(bool activating)
        {
            if (activating)
            {
                gridControl_TradeSet_EQ_TradeEquitySwap.DataSource =
                    focusedTradeSetManager.EQ_Trades_DataSet.TradeEquitySwap;

                gridView_TradeSet_EQ_TradeEquitySwap.BestFitColumns();

                focusedTradeSetManager.EQ_TradeEquitySwap__RefreshColumnHeaderForeColors();

                xtraTabPage_TradeSet_EQ_EquitySwaps.PageVisible = true;
            }
            else
            {
                xtraTabPage_TradeSet_EQ_EquitySwaps.PageVisible = false;
                gridControl_TradeSet_EQ_TradeEquitySwap.DataSource = null;
            }
        }

        #region ColumnEQ_TradeEquitySwap_RefreshColumnHeaderForeColor

        /// <summary>
        /// Marks one equity-swap column header. fieldName must match a column FieldName in
        /// gridView_TradeSet_EQ_TradeEquitySwap, because the column is looked up by that name. A
        /// missing value gives a blue bold header; otherwise the header is black and regular. Each
        /// call builds a new Font from the current header font with only the style changed, so
        /// family and size are kept.
        /// </summary>
        public void EQ_TradeEquitySwap__RefreshColumnHeaderForeColor(string fieldName, bool hasMissingValue)
        {
            var column = gridView_TradeSet_EQ_TradeEquitySwap.Columns[fieldName];
            if (hasMissingValue)
            {
                column.AppearanceHeader.ForeColor = Color.Blue;
                column.AppearanceHeader.Font = new Font(column.AppearanceHeader.Font, FontStyle.Bold);
            }
            else
            {
                column.AppearanceHeader.ForeColor = Color.Black;
                column.AppearanceHeader.Font = new Font(column.AppearanceHeader.Font, FontStyle.Regular);
            }
        }

        #endregion

        #region "Row manipulation for equity swaps"

        /// <summary>
        /// Deletes the focused equity-swap row through the manager. GetDataRow returns null when no
        /// data row is focused, for example in an empty grid, so that case shows a message and
        /// returns before the manager is called. The cast to TradeEquitySwapRow depends on the grid
        /// being bound to the TradeEquitySwap table, as set up in
        /// TradeSet_EQ_TradeEquitySwap_manageTabPage.
        /// </summary>
        private void simpleButton_TradeSet_EQ_TradeEquitySwap_Remove_Click(object sender, EventArgs e)
        {
            var focusedRowHandle = gridView_TradeSet_EQ_TradeEquitySwap.FocusedRowHandle;
            var focusedTrade = (TradeSet_EQ_DataSet.TradeEquitySwapRow)gridView_TradeSet_EQ_TradeEquitySwap.GetDataRow(focusedRowHandle);
            if (focusedTrade == null)
            {
                MessageBox.Show("There is no Trade to delete.");
                return;
            }

            focusedTradeSetManager.EQ_TradeEquitySwap__DeleteAddedLeg(focusedTrade);
        }

        /// <summary>
        /// Adding is left entirely to the manager. The grid picks up the new row through its
        /// binding to the manager's TradeEquitySwap table, as long as the page is active.
        /// </summary>
        private void simpleButton_TradeSet_EQ_TradeEquitySwap_Add_Click(object sender, EventArgs e)
        {
            focusedTradeSetManager.EQ_TradeEquitySwap__InsertAddedLeg();
        }

        #endregion

        #region "Row manipulation for dividend swaps"

        /// <summary>
        /// Same pattern as the equity-swap remove button, applied to the dividend-swap grid and its
        /// TradeDivSwapRow type. A null focused row gives the message and no manager call.
        /// </summary>
        private void simpleButton_TradeSet_EQ_TradeDivSwap_Remove_Click(object sender, EventArgs e)
        {
            var focusedRowHandle = gridView_TradeSet_EQ_TradeDivSwap.FocusedRowHandle;
            var focusedTrade = (TradeSet_EQ_DataSet.TradeDivSwapRow)gridView_TradeSet_EQ_TradeDivSwap.GetDataRow(focusedRowHandle);
            if (focusedTrade == null)
            {
                MessageBox.Show("There is no Trade to delete.");
                return;
            }

            focusedTradeSetManager.EQ_TradeDivSwap__DeleteAddedLeg(focusedTrade);
        }

        /// <summary>
        /// Delegates insertion of a dividend-swap row to the manager. No row is created or focused
        /// in this form.
        /// </summary>
        private void simpleButton_TradeSet_EQ_TradeDivSwap_Add_Click(object sender, EventArgs e)
        {
            focusedTradeSetManager.EQ_TradeDivSwap__InsertAddedLeg();
        }

        #endregion

        #region "Row manipulation for variance swaps"

        /// <summary>
        /// Same pattern as the other remove buttons, applied to the variance-swap grid and
        /// TradeVarSwapRow. The cast assumes the grid is bound to the manager's TradeVarSwap table.
        /// </summary>
        private void simpleButton_TradeSet_EQ_TradeVarSwap_Remove_Click(object sender, EventArgs e)
        {
            var focusedRowHandle = gridView_TradeSet_EQ_TradeVarSwap.FocusedRowHandle;
            var focusedTrade = (TradeSet_EQ_DataSet.TradeVarSwapRow)gridView_TradeSet_EQ_TradeVarSwap.GetDataRow(focusedRowHandle);
            if (focusedTrade == null)
            {
                MessageBox.Show("There is no Trade to delete.");
                return;
            }

            focusedTradeSetManager.EQ_TradeVarSwap__DeleteAddedLeg(focusedTrade);
        }

        /// <summary>
        /// Delegates insertion of a variance-swap row to the manager.
        /// </summary>
        private void simpleButton_TradeSet_EQ_TradeVarSwap_Add_Click(object sender, EventArgs e)
        {
            focusedTradeSetManager.EQ_TradeVarSwap__InsertAddedLeg();
        }

        #endregion

        #region "TradeSet_EQ_TradeVarSwap"

        /// <summary>
        /// Variance-swap version of the page toggle. The order is bind, best-fit, refresh headers,
        /// then show; on hide the page is hidden before the grid is unbound.
        /// </summary>
        private void TradeSet_EQ_TradeVarSwap__manageTabPage(bool activating)
        {
            if (activating)
            {
                gridControl_TradeSet_EQ_TradeVarSwap.DataSource =
                    focusedTradeSetManager.EQ_Trades_DataSet.TradeVarSwap;

                gridView_TradeSet_EQ_TradeVarSwap.BestFitColumns();

                focusedTradeSetManager.EQ_TradeVarSwap__RefreshColumnHeaderForeColors();

                xtraTabPage_TradeSet_EQ_VarSwaps.PageVisible = true;
            }
            else
            {
                xtraTabPage_TradeSet_EQ_VarSwaps.PageVisible = false;
                gridControl_TradeSet_EQ_TradeVarSwap.DataSource = null;
            }
        }

        /// <summary>
        /// Variance-swap counterpart of the header marker. It uses blue bold for a missing value
        /// and black regular otherwise. fieldName must name a column of
        /// gridView_TradeSet_EQ_TradeVarSwap.
        /// </summary>
        public void EQ_TradeVarSwap__RefreshColumnHeaderForeColor(string fieldName, bool hasMissingValue)
        {
            var column = gridView_TradeSet_EQ_TradeVarSwap.Columns[fieldName];
            if (hasMissingValue)
            {
                column.AppearanceHeader.ForeColor = Color.Blue;
                column.AppearanceHeader.Font = new Font(column.AppearanceHeader.Font, FontStyle.Bold);
            }
            else
            {
                column.AppearanceHeader.ForeColor = Color.Black;
                column.AppearanceHeader.Font = new Font(column.AppearanceHeader.Font, FontStyle.Regular);
            }
        }

        #endregion

        #region "TradeSet_EQ_TradeOption"

        /// <summary>
        /// Only one of the two option price fields is editable at a time.
        /// </summary>
        public void TradeSet_EQ_TradeOption_refreshOTC_like(bool isOTC_like)
        {
            _ = checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Checked;

            // For an OTC-like option the price is entered as a percentage and the absolute price
            // is read-only. For example, true unlocks PricePercentage and locks Price, and false
            // does the reverse.
            if (isOTC_like)
            {
                TextEdit_TradeSet_EQ_TradeOption_PricePercentage.IsReadOnly = false;
                TextEdit_TradeSet_EQ_TradeOption_Price.IsReadOnly = true;
            }
            else
            {
                TextEdit_TradeSet_EQ_TradeOption_PricePercentage.IsReadOnly = true;
                TextEdit_TradeSet_EQ_TradeOption_Price.IsReadOnly = false;
            }
        }

        #endregion

        #region "TradeSet_Parties"

        /// <summary>
        /// Fills the Parties pick lists from the reference datasets, then calls SetValue on every
        /// Party A and Party B wrapper. Each list is filled only while it is empty, so repeated
        /// calls, for example when switching trade sets, keep the first contents and do not add
        /// duplicates. The currency lists read focusedTradeSetManager.Equity, so the manager must
        /// be set when those lists are still empty.
        /// </summary>
        private void method_TradeSet_Parties__populateGuiFromXml()
        {
            // Fill combo boxes only if they are empty

            if ((comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Properties.Items.Count == 0) ||
                (comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Properties.Items.Count == 0))
            {
                // Codes and names are gathered from one pass over the Bank rows and are only built
                // when at least one party's code list is empty. The name lists are filled together
                // with the code lists and are not checked for emptiness on their own.
                var bankCodes = new List<string>();
                var bankNames = new List<string>();
                foreach (BankRow currentBankRow in TraderActivity_EQDataSet.Bank)
                {
                    bankCodes.Add(currentBankRow.Code);
                    bankNames.Add(currentBankRow.Name);
                }

                if (comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Properties.Items.Count == 0)
                {
                    // Codes and names are sorted separately, so the same position in the code list
                    // and the name list need not belong to the same bank. For example, banks (B2,
                    // "Alpha") and (A1, "Zeta") give codes [A1, B2] and names [Alpha, Zeta].
                    comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Properties.Items.AddRange(
                        (from c in bankCodes
                            orderby c
                            select c).ToArray<string>());
                    comboBoxEdit_TradeSet_Parties_PartyA_BankName.Properties.Items.AddRange(
                        (from n in bankNames
                            orderby n
                            select n).ToArray<string>());
                }

                if (comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Properties.Items.Count == 0)
                {
                    comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Properties.Items.AddRange(
                        (from c in bankCodes
                            orderby c
                            select c).ToArray<string>());
                    comboBoxEdit_TradeSet_Parties_PartyB_BankName.Properties.Items.AddRange(
                        (from n in bankNames
                            orderby n
                            select n).ToArray<string>());
                }
            }

            // Only active brokers are listed, in the table's own order rather than sorted. Party B
            // is filled by an identical loop, so both lists hold the same names.
            if (comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Properties.Items.Count == 0)
            {
                // Fill PartyA_BrokerName
                foreach (BrokerRow currentBrokerRow in BrokerActivityDataSet.Broker)
                    if (currentBrokerRow.IsActive)
                        comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Properties.Items.Add(currentBrokerRow.Name);
            }

            if (comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Properties.Items.Count == 0)
            {
                // Fill PartyB_BrokerName
                foreach (BrokerRow currentBrokerRow in BrokerActivityDataSet.Broker)
                    if (currentBrokerRow.IsActive)
                        comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Properties.Items.Add(currentBrokerRow.Name);
            }

            // Currency codes come from the focused trade set's Equity dataset rather than a
            // form-level dataset, in table order and unsorted.
            if (comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Properties.Items.Count == 0)
            {
                // Fill PartyA_FeeCurrency
                foreach (CurrencyRow currentCurrencyRow in focusedTradeSetManager.Equity.Currency)
                    comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Properties.Items.Add(currentCurrencyRow.Code);
            }

            if (comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Properties.Items.Count == 0)
            {
                // Fill PartyB_FeeCurrency
                foreach (CurrencyRow currentCurrencyRow in focusedTradeSetManager.Equity.Currency)
                    comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Properties.Items.Add(currentCurrencyRow.Code);
            }

            // Call the Set methods for all controls

            TextEdit_TradeSet_BrokerTradeSetId.SetValue();

            // The Party A wrappers are called in a fixed order, followed by the same fields for
            // Party B. All of them run after the item lists above have been filled.
            ComboBoxEdit_TradeSet_Parties_PartyA_BankCode.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_BankName.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_TraderName.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.SetValue();
            CheckedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_BrokerName.SetValue();
            TextEdit_TradeSet_Parties_PartyA_FeeAmount.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.SetValue();

            ComboBoxEdit_TradeSet_Parties_PartyB_BankCode.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_BankName.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_TraderName.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.SetValue();
            CheckedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_BrokerName.SetValue();
            TextEdit_TradeSet_Parties_PartyB_FeeAmount.SetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.SetValue();
        }

        /// <summary>
        /// Calls ResetValue on the same wrappers that the populate method sets, in the same order.
        /// The combo item lists are left as they are, so a later populate will not refill them.
        /// </summary>
        private void method_TradeSet_Parties__resetGuiWithoutModifyingXml()
        {
            // Reset the value of all controls

            TextEdit_TradeSet_BrokerTradeSetId.ResetValue();

            ComboBoxEdit_TradeSet_Parties_PartyA_BankCode.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_BankName.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_TraderName.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.ResetValue();
            CheckedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_BrokerName.ResetValue();
            TextEdit_TradeSet_Parties_PartyA_FeeAmount.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.ResetValue();

            ComboBoxEdit_TradeSet_Parties_PartyB_BankCode.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_BankName.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_TraderName.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.ResetValue();
            CheckedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_BrokerName.ResetValue();
            TextEdit_TradeSet_Parties_PartyB_FeeAmount.ResetValue();
            ComboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.ResetValue();
        }

        /// <summary>
        /// Computes the mandatory-field highlights for the 18 Parties fields, nine per party, and
        /// then for the tab page itself. The same flag is passed by ref into every field check and
        /// then to the tab-page overload, so the page highlight follows from all the field checks
        /// together.
        /// </summary>
        public void TradeSetPartiesRefreshState()
        {
            var hasMissingMandatoryValue = false;

            // With a focused trade set the checks read the manager's values; without one they read
            // the controls' displayed text.
            if (focusedTradeSetManager != null)
            {
                // The checks run in the same field order for Party A, then Party B, in both
                // branches.
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_BankCode,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_BankCode.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_BankName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_BankName.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_TraderName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_TraderName.ValueString));
                // A BIC counts as missing when it is empty or when the manager reports an error
                // for it. So a filled but erroneous BIC is still highlighted.
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_LegalEntityBIC,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_LegalEntityBIC.ValueString) ||
                    focusedTradeSetManager.PartyA_LegalEntityBIC.HasError);
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_LegalEntityName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_LegalEntityName.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_RecipientNames,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_RecipientNames.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_BrokerName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_BrokerName.ValueString));
                // The fee amount is judged by whether the manager holds a decimal value, not by
                // text, so only a null ValueDecimal counts as missing here.
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_FeeAmount,
                    !focusedTradeSetManager.PartyA_FeeAmount.ValueDecimal.HasValue);
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_FeeCurrency,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyA_FeeCurrency.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_BankCode,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_BankCode.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_BankName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_BankName.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_TraderName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_TraderName.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_LegalEntityBIC,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_LegalEntityBIC.ValueString) ||
                    focusedTradeSetManager.PartyB_LegalEntityBIC.HasError);
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_LegalEntityName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_LegalEntityName.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_RecipientNames,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_RecipientNames.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_BrokerName,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_BrokerName.ValueString));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_FeeAmount,
                    !focusedTradeSetManager.PartyB_FeeAmount.ValueDecimal.HasValue);
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_FeeCurrency,
                    string.IsNullOrEmpty(focusedTradeSetManager.PartyB_FeeCurrency.ValueString));
            }
            else
            {
                // The fallback uses raw control text. Here a fee amount is missing only when its
                // text box is empty, and a BIC fails when the combo carries any ErrorText.
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_BankCode,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_BankName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_BankName.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_TraderName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_TraderName.Text));
                // Mirrors the manager branch's HasError test, using the combo's ErrorText instead.
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_LegalEntityBIC,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Text) ||
                    !string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.ErrorText));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_LegalEntityName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_RecipientNames,
                    string.IsNullOrEmpty(checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_BrokerName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Text));
                // Unlike the manager branch, any non-empty text passes, even text that is not a
                // number.
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_FeeAmount,
                    string.IsNullOrEmpty(textEdit_TradeSet_Parties_PartyA_FeeAmount.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyA_FeeCurrency,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_BankCode,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_BankName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_BankName.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_TraderName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_TraderName.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_LegalEntityBIC,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Text) ||
                    !string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.ErrorText));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_LegalEntityName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_RecipientNames,
                    string.IsNullOrEmpty(checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_BrokerName,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_FeeAmount,
                    string.IsNullOrEmpty(textEdit_TradeSet_Parties_PartyB_FeeAmount.Text));
                highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_Parties_PartyB_FeeCurrency,
                    string.IsNullOrEmpty(comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Text));
            }

            // The tab-page overload receives the flag after all 18 checks have run.
            highlightMandatory(xtraTabPage_TradeSet_Parties, hasMissingMandatoryValue);
        }

        #endregion

        #region TradeSetGeneralRefreshState

        /// <summary>
        /// Blanks the Main page header fields and hides the MwAccess id labels and boxes. The
        /// menu's trade state is cleared with null only when the TradeSets tab is the selected main
        /// tab.
        /// </summary>
        private void method_TradeSet_Main__resetGui(bool withEventsOnMarketName)
        {
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Text = "";
            textEdit_TradeSet_CreationDate.Text = "";
            this.textEdit_TradeSet_BrokerName.Text = "";
            this.textEdit_TradeSet_BrokerTradeSetId.Text = "";
            this.textEdit_TradeSet_TradeState.Text = "";
            if (xtraTabControl_Main.SelectedTabPage == this.xtraTabPage_TradeSets)
                MenuBarButtonItemManager.ApplyTradeState(null);
            
            this.textEdit_TradeSet_MwAccessTradeSetId.Text = "";
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Text = "";
            this.labelControl_TradeSet_MwAccessTradeSetId.Visible = false;
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Visible = false;
            this.textEdit_TradeSet_MwAccessTradeSetId.Visible = false;
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Visible = false;
            // When withEventsOnMarketName is false, both market-name handlers are detached around
            // the SelectedIndex = -1 assignment, so clearing the combo does not run them. A newly
            // created delegate still detaches the existing handler, because delegate equality
            // compares target and method.
            if (!withEventsOnMarketName)
            {
                this.comboBoxEdit_TradeSet_MarketName.SelectedIndexChanged -=
                    new System.EventHandler(this.comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged);

                this.comboBoxEdit_TradeSet_MarketName.EditValueChanging -=
                    new ChangingEventHandler(this.comboBoxEdit_TradeSet_MarketName_EditValueChanging);
            }
            // An index of -1 leaves the combo with no selection.
            this.comboBoxEdit_TradeSet_MarketName.SelectedIndex = -1;
            // The handlers are reattached right after the assignment, so the combo ends with the
            // same subscriptions it had before. This must stay paired with the detach above.
            if (!withEventsOnMarketName)
            {
                this.comboBoxEdit_TradeSet_MarketName.SelectedIndexChanged +=
                    new System.EventHandler(this.comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged);

                this.comboBoxEdit_TradeSet_MarketName.EditValueChanging +=
                    new ChangingEventHandler(this.comboBoxEdit_TradeSet_MarketName_EditValueChanging);
            }
            // The trade count is cleared last, after the market-name handlers are back in place.
            this.textEdit_TradeSet_TotalNumberOfTrades.Text = "";
        }

        /// <summary>
        /// Copies the focused trade set's header data into the Main page. focusedTradeSetManager
        /// must not be null, because it is dereferenced without a check.
        /// </summary>
        private void TradeSet_Main__setupGui(bool withEventsOnMarketName)
        {
            this.textEdit_TradeSet_BrokerName.Text = focusedTradeSetManager.BrokerName;
            textEdit_TradeSet_CreationDate.Text = focusedTradeSetManager.CreationDateString;
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Text =
                focusedTradeSetManager.BrokerSpecificIntradayTradeSetId;

            // The displayed trade-state text is also what the menu bar receives. Unlike the reset
            // method, the menu is updated whatever tab is selected.
            this.textEdit_TradeSet_TradeState.Text =
                TradeStates.ConvertTradeStateToString_Displayed(focusedTradeSetManager.TradeSetState);
            MenuBarButtonItemManager.ApplyTradeState(this.textEdit_TradeSet_TradeState.Text);

            // A trade set still in the ToBeRequested state shows no MwAccess ids. Every other
            // state fills and shows both id boxes and their labels.
            if (focusedTradeSetManager.TradeSetState == TradeState.ToBeRequested)
            {
                this.textEdit_TradeSet_MwAccessTradeSetId.Text = "";
                this.textEdit_TradeSet_MwAccessTradeSetModificationId.Text = "";
                this.labelControl_TradeSet_MwAccessTradeSetId.Visible = false;
                this.labelControl_TradeSet_MwAccessTradeSetModificationId.Visible = false;
                this.textEdit_TradeSet_MwAccessTradeSetId.Visible = false;
                this.textEdit_TradeSet_MwAccessTradeSetModificationId.Visible = false;
            }
            else
            {
                this.textEdit_TradeSet_MwAccessTradeSetId.Text = focusedTradeSetManager.MwAccessTradeSetId;
                this.textEdit_TradeSet_MwAccessTradeSetModificationId.Text =
                    focusedTradeSetManager.MwAccessTradeSetModificationId;
                this.labelControl_TradeSet_MwAccessTradeSetId.Visible = true;
                this.labelControl_TradeSet_MwAccessTradeSetModificationId.Visible = true;
                this.textEdit_TradeSet_MwAccessTradeSetId.Visible = true;
                this.textEdit_TradeSet_MwAccessTradeSetModificationId.Visible = true;
            }

            // Same detach and reattach around the assignment as in the reset method, so selecting
            // the trade set's market does not run the change handlers when withEventsOnMarketName
            // is false.
            if (!withEventsOnMarketName)
            {
                this.comboBoxEdit_TradeSet_MarketName.SelectedIndexChanged -=
                    new System.EventHandler(this.comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged);
                this.comboBoxEdit_TradeSet_MarketName.EditValueChanging -= new ChangingEventHandler(
                    this.comboBoxEdit_TradeSet_MarketName_EditValueChanging);
            }

            // The market is selected by item value; a MarketName that is not among the items is
            // not matched by this assignment.
            this.comboBoxEdit_TradeSet_MarketName.SelectedItem = focusedTradeSetManager.MarketName;

            if (!withEventsOnMarketName)
            {
                this.comboBoxEdit_TradeSet_MarketName.SelectedIndexChanged +=
                    new System.EventHandler(this.comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged);
                this.comboBoxEdit_TradeSet_MarketName.EditValueChanging +=
                    new ChangingEventHandler(this.comboBoxEdit_TradeSet_MarketName_EditValueChanging);
            }

            // The count is set through EditValue, so the editor applies its own display formatting
            // to the manager's value.
            this.textEdit_TradeSet_TotalNumberOfTrades.EditValue = focusedTradeSetManager.TotalNumberOfTrades;
        }

        /// <summary>
        /// Does nothing when no trade set is focused.
        /// </summary>
        private void simpleButton_TradeSet_GenerateBrokerTradeSetId_Click(object sender, EventArgs e)
        {
            if (focusedTradeSetManager == null)
                return;

            // Generation is skipped while the manager is loading or unloading, but the
            // mandatory-field highlight is still refreshed.
            if (!focusedTradeSetManager.IsLoadingOrUnloading)
                focusedTradeSetManager.BrokerTradeSetId.GenerateBrokerTradeSetId();

            TradeSetGeneralRefreshState();
        }

        /// <summary>
        /// Recomputes the Main page highlight from a single mandatory field, the broker trade-set
        /// id.
        /// </summary>
        public void TradeSetGeneralRefreshState()
        {
            var hasMissingMandatoryValue = false;

            // The null-conditional chain yields null when no trade set is focused. IsNullOrEmpty
            // then returns true, so the id label is highlighted instead of throwing.
            highlightMandatory(ref hasMissingMandatoryValue, labelControl_TradeSet_BrokerTradeSetId,
                string.IsNullOrEmpty(focusedTradeSetManager?.BrokerTradeSetId.ValueString));

            // The Main tab page highlight receives the flag produced by the one check above.
            highlightMandatory(xtraTabPage_TradeSet_Main, hasMissingMandatoryValue);
        }

        #endregion
    }
}
