/*
 * Holds the grid-side helpers of the trade set tabs. ControlWrapperGrid switches editing of a leg
 * grid, but only for the trade set that MainForm reports as focused. The generic validator hooks
 * the ColumnChanging event of the focused row's DataTable while an in-place editor of its
 * repository item is open, and unhooks it when the editor closes. In between, a change to the
 * focused cell goes to validate and, when refused, is reset to the current value. Each of the four
 * subclasses binds validate to a delegate given by Apply, one per leg row type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// A leg grid of the trade set tabs: it is made read-only with the focused trade set.
    /// </summary>
    public class ControlWrapperGrid
    {
        private MainForm mainForm;
        private GridView gridView;

        public ControlWrapperGrid(MainForm mainForm, GridView gridView)
        {
            this.mainForm = mainForm;
            this.gridView = gridView;
        }

        public void SetIsReadOnly(TradeSetManager tradeSetManager, Boolean isReadOnly)
        {
            // A request for any other trade set is ignored, so a trade set that is not focused
            // cannot lock or unlock the grid the user sees.
            if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(tradeSetManager))
            {
                gridView.OptionsBehavior.Editable = !isReadOnly;
            }
        }
    }

    /// <summary>
    /// Checks a value typed in a cell of a leg grid whose editor is repositoryItem, with the hook
    /// of the focused trade set given by Apply: a message refuses the value (the cell keeps the
    /// old one) and is shown to the user. Values set by the code are not checked.
    /// </summary>
    public abstract class ControlWrapperGridCellValueValidator<TRow> where TRow : DataRow
    {
        private readonly RepositoryItem repositoryItem;
        private readonly GridView gridView;
        /// <summary>
        /// The table whose ColumnChanging is hooked. It is kept so that HiddenEditor unhooks that
        /// same table even after focus has moved, and it is null while nothing is hooked.
        /// </summary>
        private DataTable hookedTable;
        /// <summary>
        /// True while a refused value is being reset, so any ColumnChanging raised during the reset
        /// is let through unchecked.
        /// </summary>
        private Boolean isRefusing;

        protected ControlWrapperGridCellValueValidator(RepositoryItem repositoryItem, GridView gridView)
        {
            this.repositoryItem = repositoryItem;
            this.gridView = gridView;
            // Both handlers stay attached for the life of the view; only the table hook is added
            // and removed for each editor.
            gridView.ShownEditor += gridView_ShownEditor;
            gridView.HiddenEditor += gridView_HiddenEditor;
        }

        /// <summary>
        /// Returns null to accept the value, or the message to show when refusing it; editValue is
        /// null for an empty cell.
        /// </summary>
        protected abstract String validate(TRow row, Object editValue);

        protected abstract Boolean isApplied { get; }

        private void gridView_ShownEditor(Object sender, EventArgs e)
        {
            GridColumn focusedColumn = gridView.FocusedColumn;
            DataRow focusedRow = gridView.GetFocusedDataRow();
            // The hook is added only with a validator applied, a focused column whose editor is
            // this repository item, and a focused data row.
            if (!isApplied || focusedColumn == null || focusedColumn.ColumnEdit != repositoryItem || focusedRow == null)
                return;
            hookedTable = focusedRow.Table;
            hookedTable.ColumnChanging += dataTable_ColumnChanging;
        }

        private void gridView_HiddenEditor(Object sender, EventArgs e)
        {
            if (hookedTable == null)
                return;
            hookedTable.ColumnChanging -= dataTable_ColumnChanging;
            hookedTable = null;
        }

        private void dataTable_ColumnChanging(Object sender, DataColumnChangeEventArgs e)
        {
            GridColumn focusedColumn = gridView.FocusedColumn;
            // Only the focused column of the focused row is checked, so other cells of the table
            // changed while the editor is open pass unchecked.
            if (isRefusing || focusedColumn == null || e.Column.ColumnName != focusedColumn.FieldName || e.Row != gridView.GetFocusedDataRow())
                return;
            // DBNull becomes null, so validate sees an emptied cell as null.
            Object proposedValue = e.ProposedValue == DBNull.Value ? null : e.ProposedValue;
            String errorMessage = validate((TRow)e.Row, proposedValue);
            if (errorMessage == null)
                return;
            isRefusing = true;
            try
            {
                // Proposing the current value back turns the change into a no-op. If a cell holds
                // 5 and the refused value is 7, the cell keeps 5.
                e.ProposedValue = e.Row[e.Column];
            }
            finally
            {
                isRefusing = false;
            }
            // The message is shown only after the flag has been cleared.
            MessageBox.Show(errorMessage, "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Like the three subclasses below, isApplied stays false until Apply gets a non-null delegate,
    /// and Apply(null) stops the hooking of editors opened later.
    /// </summary>
    public class ControlWrapperGridCellValueValidator_TradeOption : ControlWrapperGridCellValueValidator<TradeSet_EQ_DataSet.TradeOptionRow>
    {
        private Validating_TradeOption validating;

        public ControlWrapperGridCellValueValidator_TradeOption(RepositoryItem repositoryItem, GridView gridView) : base(repositoryItem, gridView) { }

        public void Apply(Validating_TradeOption validating)
        {
            this.validating = validating;
        }

        protected override Boolean isApplied { get { return validating != null; } }

        protected override String validate(TradeSet_EQ_DataSet.TradeOptionRow row, Object editValue)
        {
            return validating(row, editValue);
        }
    }

    public class ControlWrapperGridCellValueValidator_TradeVarSwap : ControlWrapperGridCellValueValidator<TradeSet_EQ_DataSet.TradeVarSwapRow>
    {
        private Validating_TradeVarSwap validating;

        public ControlWrapperGridCellValueValidator_TradeVarSwap(RepositoryItem repositoryItem, GridView gridView) : base(repositoryItem, gridView) { }

        public void Apply(Validating_TradeVarSwap validating)
        {
            this.validating = validating;
        }

        protected override Boolean isApplied { get { return validating != null; } }

        protected override String validate(TradeSet_EQ_DataSet.TradeVarSwapRow row, Object editValue)
        {
            return validating(row, editValue);
        }
    }

    public class ControlWrapperGridCellValueValidator_TradeDivSwap : ControlWrapperGridCellValueValidator<TradeSet_EQ_DataSet.TradeDivSwapRow>
    {
        private Validating_TradeDivSwap validating;

        public ControlWrapperGridCellValueValidator_TradeDivSwap(RepositoryItem repositoryItem, GridView gridView) : base(repositoryItem, gridView) { }

        public void Apply(Validating_TradeDivSwap validating)
        {
            this.validating = validating;
        }

        protected override Boolean isApplied { get { return validating != null; } }

        protected override String validate(TradeSet_EQ_DataSet.TradeDivSwapRow row, Object editValue)
        {
            return validating(row, editValue);
        }
    }

    public class ControlWrapperGridCellValueValidator_TradeEquitySwap : ControlWrapperGridCellValueValidator<TradeSet_EQ_DataSet.TradeEquitySwapRow>
    {
        private Validating_TradeEquitySwap validating;

        public ControlWrapperGridCellValueValidator_TradeEquitySwap(RepositoryItem repositoryItem, GridView gridView) : base(repositoryItem, gridView) { }

        public void Apply(Validating_TradeEquitySwap validating)
        {
            this.validating = validating;
        }

        protected override Boolean isApplied { get { return validating != null; } }

        protected override String validate(TradeSet_EQ_DataSet.TradeEquitySwapRow row, Object editValue)
        {
            return validating(row, editValue);
        }
    }
}
