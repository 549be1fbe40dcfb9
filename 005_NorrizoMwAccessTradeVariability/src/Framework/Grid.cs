/*
 * Holds a table-valued trade property and, when it has a control, shows it in a grid whose edits
 * reach the trade XML row by row. Property_DataTable and Property_Grid carry the column
 * descriptions. PropertyInstance_Grid builds a DataTable from them with column 0 as primary key,
 * binds it to the grid and listens to the table's own row events. Every change, whether typed in
 * the grid or loaded from XML, therefore runs through dataTable_RowChanged or
 * dataTable_RowDeleted. These write the changed cells through each DataTable adapter, accept the
 * row and then notify the typed instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// A property whose value is a DataTable held without control; its rows are written as
	/// repeated XML nodes by XmlAdaptingInfo_DataTable.
	/// </summary>
	public class Property_DataTable : Property_WithoutControl_WithValue, IProperty_WithValue_DataTable
	{
		public DataTableColumnDescription[] DataTableColumnDescriptions { get; private set; }

		public Property_DataTable(Extension extension, string code, DataTableColumnDescription[] dataTableColumnDescriptions, PropertyXmlAdapter xml)
			: base(extension, code, xml, null, IsValuePropagatedToTradeSetLegs.False)
		{
			this.DataTableColumnDescriptions = dataTableColumnDescriptions;
		}
	}

	/// <summary>
	/// A DataTable shown in a grid on a tab page; the first column is the row key. Rows can be
	/// added and deleted by the user only when the grid is editable.
	/// </summary>
	public class Property_Grid : Property_LabelAndControl, IProperty_WithValue_DataTable
	{
		public readonly GridColumnDescription[] GridColumnDescriptions;
		public readonly bool IsEditable;

		public DataTableColumnDescription[] DataTableColumnDescriptions
		{
			// Returns the grid descriptions through array covariance, so GridColumnDescription
			// derives from DataTableColumnDescription. Storing a plain DataTableColumnDescription
			// into the returned array would throw ArrayTypeMismatchException.
			get { return GridColumnDescriptions; }
		}

		public Property_Grid(Extension extension, string code, string label, GridColumnDescription[] gridColumnDescriptions, PropertyXmlAdapter xml, PropertyControlLayout layout, bool isEditable = false)
			: base(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs.False)
		{
			this.GridColumnDescriptions = gridColumnDescriptions;
			this.IsEditable = isEditable;
		}
	}

	/// <summary>
	/// Per-trade instance of a Property_Grid: the DataTable, kept in step with its XML nodes
	/// (each row change is written through the DataTable adapters), and the grid showing it.
	/// </summary>
	public class PropertyInstance_Grid : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_DataTable
	{
		public new Property_Grid Property;
		IProperty_WithValue_DataTable IPropertyInstance_WithValue_DataTable.Property { get { return Property; } }

		public DataTable DataTable { get; private set; }

		private GridControl gridControl;
		private GridView gridView;
		private bool isReadingXml;

		public PropertyInstance_Grid(ExtensionInstance extensionInstance, Property_Grid property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
			: base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;
			DataTable = new DataTable(property.Code);
			// Columns follow the description order, so index 0 is always the first description. An
			// empty description array makes Columns[0] below throw, so at least one description is
			// required.
			for (int i = 0; i < property.GridColumnDescriptions.Length; i++)
			{
				GridColumnDescription description = property.GridColumnDescriptions[i];
				DataColumn dataColumn = new DataColumn(description.ColumnName, GridColumnDataTypes.GetType(description.DataType));
				dataColumn.Unique = i == 0;
				DataTable.Columns.Add(dataColumn);
			}
			// Setting the primary key also makes column 0 unique and non-null, so adding a row
			// with a duplicate or missing key throws.
			DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[0] };
			DataTable.RowChanged += dataTable_RowChanged;
			DataTable.RowDeleted += dataTable_RowDeleted;
		}

		/// <summary>
		/// Unhooks the handlers before disposing the table. Afterwards DataTable is null, and
		/// rowKeysAsText returns null.
		/// </summary>
		public override void DeleteRegistering()
		{
			DataTable.RowDeleted -= dataTable_RowDeleted;
			DataTable.RowChanged -= dataTable_RowChanged;
			DataTable.Dispose();
			DataTable = null;
			Property = null;
			base.DeleteRegistering();
		}

		#region Value
		/// <summary>The value of a grid is its rows: the row keys as XML text, comma-separated.</summary>
		protected override string getTheControlValue()
		{
			return rowKeysAsText();
		}

		protected override void setTheControlValue(string value)
		{
		}

		private string rowKeysAsText()
		{
			if (DataTable == null)
			{
				return null;
			}
			// Rows marked Deleted are skipped because their current key cannot be read. Keys
			// converted to "3" and "7" give "3,7", and an empty table gives an empty string.
			return string.Join(",", DataTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, r[0], 0)));
		}

		private TypedPropertyInstance_DataTable typedPropertyInstance;
		public TypedPropertyInstance_DataTable TypedPropertyInstance
		{
			get { return typedPropertyInstance; }
			set { typedPropertyInstance = value; }
		}

		protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue()
		{
			return typedPropertyInstance;
		}
		#endregion

		#region Rows and XML
		private string getRowKeyString(DataRow dataRow)
		{
			// A Deleted row has no Current version and reading dataRow[0] on it throws, so its key
			// comes from the Original version.
			object rowKey = dataRow.RowState == DataRowState.Deleted ? dataRow[0, DataRowVersion.Original] : dataRow[0];
			return PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, rowKey, 0);
		}

		private IEnumerable<PropertyXmlAdapterTypeInstance_DataTable> dataTableAdapters()
		{
			if (PropertyXmlAdapterInstance == null)
			{
				return new PropertyXmlAdapterTypeInstance_DataTable[0];
			}
			return PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.Values.OfType<PropertyXmlAdapterTypeInstance_DataTable>().ToList();
		}

		private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			DataRow row = e.Row;
			// The row.AcceptChanges call at the end raises RowChanged again with the row already
			// Unchanged, and this return stops that second pass. A Detached row is not in the
			// table.
			if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached)
			{
				return;
			}
			bool isInsert = row.RowState == DataRowState.Added;
			string rowKey = getRowKeyString(row);
			// Keeps the Original values (all null for an insert) before AcceptChanges overwrites
			// them, so RowUpdated receives the values the row had before the edit.
			object[] previousValues = new object[DataTable.Columns.Count];
			// Column 0 is visited first, so the key node is written or re-keyed before the other
			// columns are written under rowKey. Changing key 5 to 9 first calls
			// WriteCellValue("5", keyColumn, "9"), then writes the other changed cells under "9".
			for (int columnId = 0; columnId < DataTable.Columns.Count; columnId++)
			{
				object oldValue = isInsert ? null : row[columnId, DataRowVersion.Original];
				previousValues[columnId] = oldValue;
				string oldText = PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, oldValue, columnId);
				string newText = PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, row[columnId, DataRowVersion.Current], columnId);
				// An unchanged cell writes nothing. While reading XML no cell is written back and
				// the trade state is not toggled, but previousValues is still filled.
				if (oldText == newText || isReadingXml)
				{
					continue;
				}
				string columnName = DataTable.Columns[columnId].ColumnName;
				foreach (PropertyXmlAdapterTypeInstance_DataTable adapter in dataTableAdapters())
				{
					// A row described node by node holds only the columns its descriptions name;
					// the others (computed, GUI-only) stay out of the XML.
					DateTableDescriptionOfChildXmlNodeOfRowXmLElement[] descriptions = adapter.XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement;
					if (descriptions != null && !descriptions.Any(d => d.AssociatedColumnNameIfAny == columnName))
					{
						continue;
					}
					// An emptied cell is removed when the adapter has no per-node descriptions. A
					// row described node by node keeps the node, with empty text.
					if (newText == "")
					{
						if (adapter.XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement == null)
							adapter.DeleteCell(rowKey, columnName);
						else
							adapter.WriteCellValue(rowKey, columnName, newText);
					}
					else if (columnId != 0)
					{
						adapter.WriteCellValue(rowKey, columnName, newText);
					}
					else
					{
						// The key column: a new row is addressed by its new key, a changed key by its old one.
						adapter.WriteCellValue(oldText == "" ? rowKey : oldText, columnName, rowKey);
					}
				}
				PropertyInstance_WithValue.MayToggleTradeStateToModifiedOrCorrected(this);
			}
			// Accepting makes the current values the Original ones, so the next edit is compared
			// against them and the table never keeps pending changes. dataTable_RowDeleted relies
			// on this for the Original version it reads.
			row.AcceptChanges();
			if (typedPropertyInstance == null)
			{
				return;
			}
			// Exactly one notification is sent, and the flag is tested first, so a row added while
			// reading XML counts as loaded, not inserted.
			if (isReadingXml)
				typedPropertyInstance.RowLoadedFromXml(row);
			else if (isInsert)
				typedPropertyInstance.RowInserted(row);
			else
				typedPropertyInstance.RowUpdated(row, previousValues);
		}

		private void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			DataRow row = e.Row;
			string rowKey = getRowKeyString(row);
			object[] previousValues = new object[DataTable.Columns.Count];
			for (int columnId = 0; columnId < DataTable.Columns.Count; columnId++)
			{
				// At RowDeleted only the Original version is readable. It exists because
				// dataTable_RowChanged accepted the row when it was added or changed.
				previousValues[columnId] = row[columnId, DataRowVersion.Original];
			}
			foreach (PropertyXmlAdapterTypeInstance_DataTable adapter in dataTableAdapters())
			{
				adapter.DeleteRow(rowKey);
			}
			PropertyInstance_WithValue.MayToggleTradeStateToModifiedOrCorrected(this);
			// Accepting a Deleted row removes it from the table, so it no longer counts in Rows.
			row.AcceptChanges();
			if (typedPropertyInstance != null)
			{
				typedPropertyInstance.RowDeleted(previousValues);
			}
		}

		/// <summary>Adds a row read from the XML without writing it back.</summary>
		public void AppendNewRowWithReadXmlValues(List<string> columnNames, List<string> xmlNodeInnerTexts)
		{
			DataRow newRow = DataTable.NewRow();
			// columnNames and xmlNodeInnerTexts are paired by index. Columns not named keep their
			// default, and a name with no description makes First throw InvalidOperationException.
			for (int i = 0; i < columnNames.Count; i++)
			{
				string columnName = columnNames[i];
				string text = xmlNodeInnerTexts[i];
				DataTableColumnDescription description = Property.GridColumnDescriptions.First(d => d.ColumnName == columnName);
				newRow[columnName] = convertXmlTextToCellValue(text, description) ?? DBNull.Value;
			}
			// The flag is set only around Rows.Add, so conversion errors are thrown before any row
			// event. finally clears it even when Add throws, for example on a duplicate key.
			isReadingXml = true;
			try
			{
				DataTable.Rows.Add(newRow);
			}
			finally
			{
				isReadingXml = false;
			}
		}

		private static object convertXmlTextToCellValue(string text, DataTableColumnDescription description)
		{
			// Null text gives no value. Empty text also gives no value, except for String columns,
			// which keep "".
			if (text == null || (text == "" && description.DataType != DataTableColumnDataType.String))
			{
				return null;
			}
			string format = description.FormatOfXmlValue;
			switch (description.DataType)
			{
				case DataTableColumnDataType.String:
					return text;
				case DataTableColumnDataType.Bool:
					// Only the exact text "true" is true; "True" or "1" give false.
					return text == "true";
				case DataTableColumnDataType.Decimal:
					decimal value = decimal.Parse(text, CultureInfo.InvariantCulture);
					// A format starting with % multiplies the parsed value by 100, so "0.25" gives
					// 25.
					return format != null && format.StartsWith("%") ? value * 100 : value;
				case DataTableColumnDataType.Long:
					if (format != null)
					{
						// Every character of the format except 0 and # is stripped from the text
						// before parsing. With format "#0M", the text "12M" becomes "12" and gives
						// 12.
						text = text.Replace(format.Replace("0", "").Replace("#", ""), "");
					}
					return long.Parse(text, CultureInfo.InvariantCulture);
				// Every remaining type is parsed as a DateTime: exactly to the format when one is
				// given, otherwise by the invariant culture. Bad text throws FormatException.
				default:
					return format == null
						? DateTime.Parse(text, CultureInfo.InvariantCulture)
						: DateTime.ParseExact(text, format, CultureInfo.InvariantCulture);
			}
		}

		public void DeleteAllRows()
		{
			// Each Delete raises RowDeleted, whose AcceptChanges removes the row and shifts later
			// indices. Walking from the end keeps the indices still to visit valid.
			for (int rowId = DataTable.Rows.Count - 1; rowId >= 0; rowId--)
			{
				DataTable.Rows[rowId].Delete();
			}
		}
		#endregion

		#region Control
		protected override Control getControlWithValue()
		{
			return gridControl;
		}

		protected override void buildControl(bool isRestoring)
		{
			base.buildControl(isRestoring);

			gridControl = new GridControl();
			gridView = new GridView();
			((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
			gridControl.MainView = gridView;
			gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
			int visibleIndex = 0;
			foreach (GridColumnDescription description in Property.GridColumnDescriptions)
			{
				GridColumn gridColumn = new GridColumn();
				gridColumn.FieldName = description.ColumnName;
				gridColumn.Name = "gridColumn__" + description.ColumnName;
				gridColumn.Caption = description.Caption;
				gridColumn.OptionsColumn.ReadOnly = description.IsReadOnly;
				gridColumn.Visible = true;
				gridColumn.VisibleIndex = visibleIndex++;
				gridView.Columns.Add(gridColumn);
				if (description.IsSorted)
				{
					gridView.SortInfo.Add(new GridColumnSortInfo(gridColumn, ColumnSortOrder.Ascending));
				}
			}
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsBehavior.Editable = Property.IsEditable;
			gridView.OptionsBehavior.AllowAddRows = Property.IsEditable ? DefaultBoolean.True : DefaultBoolean.False;
			gridView.OptionsBehavior.AllowDeleteRows = Property.IsEditable ? DefaultBoolean.True : DefaultBoolean.False;
			// Binding the instance's own DataTable means grid edits raise the row events above and
			// so reach the XML with no further code.
			gridControl.DataSource = DataTable;
			((System.ComponentModel.ISupportInitialize)gridView).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControl).EndInit();

			controlNaming_drawing_addingToTabPage("gridControl", isRestoring);
			performLayoutOfTabPage();
		}

		protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance)
		{
			base.removeControl(justRemovingTheControlNotThePropertyInstance);
			if (gridControl == null)
			{
				return;
			}
			controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);
			performLayoutOfTabPage();
			// The data source is cleared before Dispose because the DataTable outlives the grid
			// and is bound again by the next buildControl.
			gridControl.DataSource = null;
			gridControl.Dispose();
			gridControl = null;
			gridView = null;
		}

		protected override void modifyReadOnlyStateOfTheControl(bool isReadOnly)
		{
			if (gridView == null)
			{
				return;
			}
			// A non-editable grid stays read-only even when the trade is editable. Before
			// buildControl or after removeControl the view is null, and this does nothing.
			gridView.OptionsBehavior.ReadOnly = isReadOnly || !Property.IsEditable;
		}
		#endregion
	}
}
