/*
 * Shows trade history records in a read-only grid. Init builds a DataTable whose column names are
 * taken from the designer columns' FieldName values, so each grid column binds to its own data
 * column. It adds one row per HistoryTrade, binds the table, has a MainForm helper set up the
 * trade-state column, and then sizes the columns. Init reads the designer columns, so it must run
 * after the constructor. The Load handler only centres the form on its parent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    public partial class HistoryForm : XtraForm
    {
        public HistoryForm()
        {
            InitializeComponent();
        }

        public void Init(HistoryTrade[] tradeList)
        {
            // Only the two fee columns are typed decimal, so the numeric mask on the fee cells
            // works on numbers. Every other column keeps the DataTable default type of string.
            var dataTable = new DataTable();
            dataTable.Columns.Add(columnCreationDate.FieldName);
            dataTable.Columns.Add(columnTradeState.FieldName);
            dataTable.Columns.Add(columnBrokerTradeId.FieldName);
            dataTable.Columns.Add(columnTradeSetLegId.FieldName);
            dataTable.Columns.Add(columnMarkitwireId.FieldName);
            dataTable.Columns.Add(columnUnderlying.FieldName);
            dataTable.Columns.Add(columnDealDescription.FieldName);
            dataTable.Columns.Add(columnDerivativeType.FieldName);
            dataTable.Columns.Add(columnPartyABank.FieldName);
            dataTable.Columns.Add(columnPartyALegalEntity.FieldName);
            dataTable.Columns.Add(columnPartyATrader.FieldName);
            dataTable.Columns.Add(columnPartyAFee.FieldName, typeof(decimal));
            dataTable.Columns.Add(columnPartyAFeeCurrency.FieldName);
            dataTable.Columns.Add(columnPartyBBank.FieldName);
            dataTable.Columns.Add(columnPartyBLegalEntity.FieldName);
            dataTable.Columns.Add(columnPartyBTrader.FieldName);
            dataTable.Columns.Add(columnPartyBFee.FieldName, typeof(decimal));
            dataTable.Columns.Add(columnPartyBFeeCurrency.FieldName);
            dataTable.Columns.Add(columnTradeDirection.FieldName);
            dataTable.Columns.Add(columnIsEnabled.FieldName);

            // A null list leaves the table empty, but the grid is still bound below and shows only
            // column headers.
            if (tradeList != null)
            {
                foreach (var trade in tradeList)
                {
                    var row = dataTable.NewRow();
                    row[columnCreationDate.FieldName] = trade.CreationDate;
                    // The grid stores the displayed form of the state, converted from the value
                    // held in the trade.
                    row[columnTradeState.FieldName] = TradeVariability.TradeStates.ConvertHiddenToDisplayed(trade.TradeState);
                    row[columnBrokerTradeId.FieldName] = trade.BrokerTradeId;
                    row[columnTradeSetLegId.FieldName] = trade.TradeSetLegId;
                    row[columnMarkitwireId.FieldName] = trade.MarkitwireTradeId;
                    row[columnUnderlying.FieldName] = trade.Underlying;
                    row[columnDealDescription.FieldName] = trade.DealDescription;
                    row[columnDerivativeType.FieldName] = trade.DerivativeType;
                    row[columnPartyABank.FieldName] = trade.PartyABank;
                    row[columnPartyALegalEntity.FieldName] = trade.PartyALegalEntityBIC;
                    row[columnPartyATrader.FieldName] = trade.PartyATrader;
                    // SetField with a nullable type stores DBNull when the fee is null, so the
                    // cell shows empty.
                    row.SetField<decimal?>(columnPartyAFee.FieldName, trade.PartyAFee);
                    row[columnPartyAFeeCurrency.FieldName] = trade.PartyAFeeCurrency;
                    row[columnPartyBBank.FieldName] = trade.PartyBBank;
                    row[columnPartyBLegalEntity.FieldName] = trade.PartyBLegalEntityBIC;
                    row[columnPartyBTrader.FieldName] = trade.PartyBTrader;
                    row.SetField<decimal?>(columnPartyBFee.FieldName, trade.PartyBFee);
                    row[columnPartyBFeeCurrency.FieldName] = trade.PartyBFeeCurrency;
                    row[columnTradeDirection.FieldName] = trade.TradeDirection;
                    row[columnIsEnabled.FieldName] = trade.IsEnabled;

                    dataTable.Rows.Add(row);
                }
            }

            gridControl.DataSource = dataTable;
            MainForm.configureGridViewAboutTradeStateColumn(gridView, Font);

            // Auto width is off while BestFitColumns runs, so each column gets its natural width
            // rather than a share of the grid.
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.BestFitColumns();
            foreach (GridColumn column in gridView.Columns)
            {
                // Rounds the fitted width up to a multiple of 8 to use as a floor. For example, 61
                // gives 8*((61+7)/8) = 64, and 64 stays 64.
                column.MinWidth = 8 * ((column.Width + 7) / 8);
            }
            // With auto width back on, the columns stretch to fill the grid but never shrink below
            // their fitted minimums.
            gridView.OptionsView.ColumnAutoWidth = true;
        }

        private void HistoryForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }
    }
}
