// Stand-in for the DevExpress controls: the grid. GridControl hosts a WinForms DataGridView; its GridView shows the
// DataView of the DataSource through the designer's columns (only visible ones, in VisibleIndex order; one for each
// field when the view has none), edits cells with the columns' repository items, and raises the view's events with
// the GridView as sender.
// A row handle is the row's position in that DataView (what the grid shows, sorted and filtered).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { base.AddRange(views); }
    }

    /// <summary>Colours the cells (or the whole row) of rows whose Column value equals Value1.</summary>
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        /// <summary>
        /// Only Equal is acted on in this stub, and CellFormatting skips every other condition; the
        /// match also compares the Column value and Value1 as text. DevExpress also applies
        /// Between, Less, Greater, Expression and the rest.
        /// </summary>
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
    }

    public class StyleFormatConditionCollection : List<StyleFormatCondition> { }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        GridView mainView;
        int initCount;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            RowHeadersWidth = 22, BackgroundColor = SystemColors.Window, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
        };

        public GridControl() { Controls.Add(Grid); }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public ToolTipController ToolTipController { get; set; }

        /// <summary>
        /// Only a DataView or a DataTable is shown: any other source, such as a list or a
        /// BindingSource, leaves DataView null and the grid empty in this stub, whereas the
        /// DevExpress grid binds any list source.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (initCount == 0) mainView?.Bind(); }
        }

        /// <summary>The DataView the grid shows: the DataSource itself, or a DataTable's DefaultView.</summary>
        internal DataView DataView => dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value as GridView;
                if (mainView != null && mainView.GridControl != this) mainView.GridControl = this;
                if (initCount == 0) mainView?.Bind();
            }
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) mainView?.Bind();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal GridColumn Column;
        bool readOnly, allowEdit = true;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Column?.Changed(); } }
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Column?.Changed(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; Column?.Changed(); } }
    }

    /// <summary>
    /// A column of a GridView, bound to FieldName. Setting VisibleIndex to 0 or more shows it at that place; Visible
    /// false hides it (VisibleIndex -1); Visible true on a hidden column puts it last.
    /// </summary>
    public class GridColumn : Component
    {
        string fieldName = "", caption;
        int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
        RepositoryItem columnEdit;
        internal GridView View;

        public GridColumn() { OptionsColumn.Column = this; }

        internal void Changed() { View?.LayoutChanged(); }

        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get { return minWidth; } set { minWidth = value; Changed(); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public ColumnSortMode SortMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = Math.Max(-1, value); Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View?.Columns.Max(c => c.visibleIndex) ?? -1) + 1 : -1;
                Changed();
            }
        }

        /// <summary>The DataGridView column standing for this column, after its repository item.</summary>
        internal DataGridViewColumn CreateGridViewColumn()
        {
            DataGridViewColumn column;
            // Only check-box and combo-box items get their own cell kind here; every other
            // repository item, a date or memo editor included, is edited in a plain text cell,
            // while DevExpress edits each cell with the item's own editor.
            if (columnEdit is BaseRepositoryItemCheckEdit)
                column = new DataGridViewCheckBoxColumn();
            else if (columnEdit is RepositoryItemComboBox combo)
            {
                column = new DataGridViewComboBoxColumn { CellTemplate = new RepositoryComboBoxCell(), DisplayStyleForCurrentCellOnly = true, FlatStyle = FlatStyle.Flat };
            }
            else
                column = new DataGridViewTextBoxColumn();
            column.Name = Name ?? fieldName;
            column.DataPropertyName = fieldName;
            column.HeaderText = Caption;
            column.MinimumWidth = Math.Max(2, minWidth);
            column.Width = Math.Max(column.MinimumWidth, maxWidth > 0 ? Math.Min(width, maxWidth) : width);
            column.ReadOnly = OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit || (columnEdit?.ReadOnly ?? false);
            column.Tag = this;
            RepositoryItemTextEdit textEdit = columnEdit as RepositoryItemTextEdit;
            string format = textEdit != null && textEdit.Mask.MaskType != XtraEditors.Mask.MaskType.None && textEdit.Mask.MaskType != XtraEditors.Mask.MaskType.RegEx
                          ? textEdit.Mask.EditMask : columnEdit?.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format)) column.DefaultCellStyle.Format = format;
            AppearanceCell.ApplyTo(column.DefaultCellStyle);
            columnEdit?.Appearance.ApplyTo(column.DefaultCellStyle);
            AppearanceHeader.ApplyTo(column.HeaderCell.Style);
            return column;
        }
    }

    /// <summary>A combo-box cell showing any value as its text; when edited it lists the column's repository items as they are then.</summary>
    internal class RepositoryComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Items.Clear();
            if ((OwningColumn?.Tag as GridColumn)?.ColumnEdit is RepositoryItemComboBox combo)
                foreach (object item in combo.Items) Items.Add(item);
            object value = GetValue(rowIndex);
            if (value != null && value != DBNull.Value && !Items.Contains(value)) Items.Add(value);
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public new void Add(GridColumn column)
        {
            column.View = view;
            base.Add(column);
            view.LayoutChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) column.View = view;
            base.AddRange(columns);
            view.LayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        readonly GridView view;
        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public new void Add(GridColumnSortInfo info) { base.Add(info); view.ApplySort(); }
        public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); view.ApplySort(); }
        public new void Clear() { base.Clear(); view.ApplySort(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        protected int InitCount;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        /// <summary>The DataView the view shows (its RowFilter filters the grid).</summary>
        public object DataSource => gridControl?.DataView;

        public void BeginInit() { InitCount++; }

        public void EndInit()
        {
            if (InitCount > 0) InitCount--;
            if (InitCount == 0) LayoutChanged();
        }

        internal protected virtual void LayoutChanged() { }
    }

    /// <summary>
    /// The args carry only the new handle here; the DevExpress args also give PrevFocusedRowHandle.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        internal GridView View;
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; View?.LayoutChanged(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; View?.LayoutChanged(); } }
        public DefaultBoolean AllowAddRows = DefaultBoolean.Default, AllowDeleteRows = DefaultBoolean.Default;
        /// <summary>
        /// Stored but never read here: the grid's CellClick handler starts editing on the first
        /// click whatever the mode, while DevExpress picks when the cell editor opens from this
        /// setting.
        /// </summary>
        public EditorShowMode EditorShowMode;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving = true, AllowFilter = true, AllowGroup = true, AllowQuickHideColumns = true, AllowSort = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor = true, AllowColumnMRUFilterList = true, AllowFilterIncrementalSearch = true, AllowMRUFilterList = true, AllowMultiSelectInCheckedFilterPopup = true;
    }

    /// <summary>
    /// No find panel exists in this stub, so AllowFindPanel changes nothing; DevExpress lets the
    /// user open one when it is true.
    /// </summary>
    public class GridOptionsFind { public bool AllowFindPanel = true; }

    public class GridOptionsMenu { public bool EnableColumnMenu = true, EnableFooterMenu = true, EnableGroupPanelMenu = true, ShowAutoFilterRowItem = true; }

    public class GridOptionsNavigation { public bool AutoFocusNewRow; }

    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell = true, EnableAppearanceFocusedRow = true, MultiSelect; }

    public class GridOptionsView
    {
        internal GridView View;
        bool columnAutoWidth = true;
        /// <summary>
        /// Kept but never read: this stub draws no group panel and groups no rows, while DevExpress
        /// shows the panel above the column headers when it is true.
        /// </summary>
        public bool ShowGroupPanel = true;
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; View?.LayoutChanged(); } }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : BaseView
    {
        int focusedRowHandle = GridControl.InvalidRowHandle;
        bool syncing;
        DataGridView hookedGrid;
        DataView hookedView;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsBehavior.View = this;
            OptionsView.View = this;
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int DetailHeight { get; set; } = 350;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor, HiddenEditor;
        public event RowCellStyleEventHandler RowCellStyle;

        DataView View => GridControl?.DataView;
        DataGridView Grid => GridControl?.Grid;

        int RowCount => View?.Count ?? 0;

        public DataRow GetDataRow(int rowHandle)
        {
            DataView view = View;
            return view != null && rowHandle >= 0 && rowHandle < view.Count ? view[rowHandle].Row : null;
        }

        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        /// <summary>The focused row's index in its DataTable.</summary>
        public int GetFocusedDataSourceRowIndex()
        {
            DataRow row = GetFocusedDataRow();
            return row == null ? -1 : row.Table.Rows.IndexOf(row);
        }

        /// <summary>The row handle of the DataTable row at dataSourceIndex, or InvalidRowHandle when the grid does not show it.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            DataView view = View;
            if (view == null || dataSourceIndex < 0 || dataSourceIndex >= view.Table.Rows.Count) return GridControl.InvalidRowHandle;
            DataRow row = view.Table.Rows[dataSourceIndex];
            for (int i = 0; i < view.Count; i++)
                if (view[i].Row == row) return i;
            return GridControl.InvalidRowHandle;
        }

        /// <summary>Setting it focuses that row; FocusedRowChanged is raised only when the handle changes.</summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRow(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get { return Grid?.CurrentCell?.OwningColumn?.Tag as GridColumn ?? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault(); }
            set
            {
                DataGridView grid = Grid;
                if (grid?.CurrentCell == null || value == null) return;
                DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (column != null) TrySetCurrentCell(grid.Rows[grid.CurrentCell.RowIndex].Cells[column.Index]);
            }
        }

        void SetFocusedRow(int handle, bool moveGrid)
        {
            int count = RowCount;
            if (handle < 0 || handle >= count) handle = count == 0 ? GridControl.InvalidRowHandle : (handle < 0 ? handle : count - 1);
            if (moveGrid && handle >= 0) MoveGridTo(handle);
            if (handle == focusedRowHandle) return;
            focusedRowHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        void MoveGridTo(int handle)
        {
            DataGridView grid = Grid;
            if (grid == null || handle >= grid.Rows.Count || grid.Columns.Count == 0) return;
            if (grid.CurrentCell != null && grid.CurrentCell.RowIndex == handle) return;
            DataGridViewColumn column = grid.CurrentCell?.OwningColumn ?? grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (column != null) TrySetCurrentCell(grid.Rows[handle].Cells[column.Index]);
        }

        void TrySetCurrentCell(DataGridViewCell cell)
        {
            syncing = true;
            try { cell.DataGridView.CurrentCell = cell; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        public void BestFitColumns()
        {
            DataGridView grid = Grid;
            if (grid == null) return;
            if (OptionsView.ColumnAutoWidth) grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            var widths = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Tag is GridColumn).Select(c => new { Column = (GridColumn)c.Tag, c.Width }).ToList();
            InitCount++;
            foreach (var fitted in widths) fitted.Column.Width = fitted.Width;
            InitCount--;
            LayoutChanged();
        }

        internal void ApplySort()
        {
            DataView view = View;
            // Clearing SortInfo leaves the DataView's last Sort in place in this stub, because
            // this check returns at once on an empty list; in DevExpress clearing SortInfo removes
            // the sorting.
            if (view == null || SortInfo.Count == 0) return;
            view.Sort = string.Join(", ", SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None)
                .Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
        }

        /// <summary>Binds the grid to the DataView and builds its columns.</summary>
        internal void Bind()
        {
            DataGridView grid = Grid;
            if (grid == null || InitCount > 0) return;
            Hook(grid);
            DataView view = View;
            // A view without columns of its own gets one for each field of the data source.
            if (Columns.Count == 0 && view != null)
                Columns.AddRange(view.Table.Columns.Cast<DataColumn>().Select((c, i) => new GridColumn { FieldName = c.ColumnName, VisibleIndex = i }).ToArray());
            if (hookedView != view)
            {
                if (hookedView != null) hookedView.ListChanged -= View_ListChanged;
                hookedView = view;
                if (view != null) view.ListChanged += View_ListChanged;
            }
            ApplySort();
            BuildColumns(grid);
            if (!ReferenceEquals(grid.DataSource, view)) grid.DataSource = view;
            grid.AllowUserToAddRows = false; // binding turns the new-row line back on; the views here show none
            SetFocusedRow(RowCount > 0 ? 0 : GridControl.InvalidRowHandle, true);
        }

        internal protected override void LayoutChanged()
        {
            DataGridView grid = Grid;
            if (grid == null || InitCount > 0) return;
            if (hookedGrid == null) { Bind(); return; }
            BuildColumns(grid);
        }

        void BuildColumns(DataGridView grid)
        {
            GridColumn focusedColumn = grid.CurrentCell?.OwningColumn?.Tag as GridColumn;
            syncing = true;
            grid.Columns.Clear();
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn gridColumn = column.CreateGridViewColumn();
                bool sortable = OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False;
                gridColumn.SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(gridColumn);
            }
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True && !grid.ReadOnly;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            syncing = false;
            if (focusedRowHandle >= 0) MoveGridTo(focusedRowHandle);
            if (focusedColumn != null) FocusedColumn = focusedColumn;
        }

        void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            SetFocusedRow(focusedRowHandle < 0 && RowCount > 0 ? 0 : focusedRowHandle, false);
        }

        void Hook(DataGridView grid)
        {
            if (hookedGrid == grid) return;
            hookedGrid = grid;
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!syncing && grid.CurrentCell != null && grid.CurrentCell.RowIndex < RowCount) SetFocusedRow(grid.CurrentCell.RowIndex, false);
            };
            grid.CellBeginEdit += (s, e) =>
            {
                // a repository item made read-only after the columns were built still keeps its cells from editing
                if ((grid.Columns[e.ColumnIndex].Tag as GridColumn)?.ColumnEdit?.ReadOnly == true) { e.Cancel = true; return; }
                CancelEventArgs args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            grid.EditingControlShowing += (s, e) => ShownEditor?.Invoke(this, EventArgs.Empty);
            grid.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !grid.ReadOnly && !grid.Columns[e.ColumnIndex].ReadOnly) grid.BeginEdit(true);
            };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (syncing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, grid.Columns[e.ColumnIndex].Tag as GridColumn, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            };
            grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                DataRow row = GetDataRow(e.RowIndex);
                foreach (StyleFormatCondition condition in FormatConditions)
                {
                    if (condition.Condition != FormatConditionEnum.Equal || condition.Column == null || row == null) continue;
                    if (!condition.ApplyToRow && condition.Column != column) continue;
                    if (!row.Table.Columns.Contains(condition.Column.FieldName)) continue;
                    if (Convert.ToString(row[condition.Column.FieldName]) == Convert.ToString(condition.Value1)) condition.Appearance.ApplyTo(e.CellStyle);
                }
                if (RowCellStyle == null) return;
                AppearanceObject appearance = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, e.Value, appearance));
                appearance.ApplyTo(e.CellStyle);
            };
            grid.DataError += (s, e) => e.ThrowException = false;
        }
    }
}
