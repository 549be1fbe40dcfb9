/*
 * Holds a property's rows in an in-memory DataTable built from the property's column descriptions,
 * with the first column as its unique primary key, and mirrors row changes into the property's XML
 * adapter instances. Row events drive the flow: dataTable_RowChanged writes changed cells through
 * each PropertyXmlAdapterTypeInstance_DataTable and reports an insert or update to
 * TypedPropertyInstance; dataTable_RowDeleted deletes the row in each adapter and reports the old
 * values. AppendNewRowWithReadXmlValues is the reverse path, parsing XML text into typed cells and
 * adding the row with isReadingXml set, so that the change handler skips the XML writes and calls
 * RowLoadedFromXml instead. Each handler calls AcceptChanges on the row, so later comparisons
 * start from the values just written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyInstance_DataTable :
        PropertyInstance_WithoutControl_WithValue, IPropertyInstance_WithValue_DataTable
    {
        /// <summary>
        /// Typed reference to the property definition, cleared in DeleteRegistering.
        /// </summary>
        public Property_DataTable Property;                 //Implementation of IPropertyInstance_WithValue_DataTable interface

        IProperty_WithValue_DataTable IPropertyInstance_WithValue_DataTable.Property { get { return Property; } }

        //Set while rows read from XML are appended
        private bool isReadingXml;

        //The DataTable
        public DataTable DataTable { get; set; }

        /// <summary>
        /// Maps a column name to its XML value format, which AppendNewRowWithReadXmlValues uses
        /// when parsing; a repeated column name makes Add in the constructor throw.
        /// </summary>
        private Dictionary<string, string> formatsOfXmlValues = new Dictionary<string, string>();

        public PropertyInstance_DataTable(
            ExtensionInstance extensionInstance, Property_DataTable property,
            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
            : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            Property = property;            //Standing for "Property" in interface IPropertyInstance_WithValue_DataTable

            // The formats are collected before the columns are built so that both share the same
            // column names.
            foreach (var fd in Property.DataTableColumnDescriptions)
            {
                formatsOfXmlValues.Add(fd.ColumnName, fd.FormatOfXmlValue);
            }

            //Build the DataTable columns
            DataTable = new DataTable();
            // Column types come from GridColumnDataTypes; only column 0 is marked Unique, and it
            // then becomes the primary key.
            for (int i = 0; i < Property.DataTableColumnDescriptions.Length; i++)
            {
                DataTableColumnDescription d = Property.DataTableColumnDescriptions[i];
                DataColumn dc = new DataColumn();
                dc.ColumnName = d.ColumnName;
                dc.DataType = GridColumnDataTypes.GetType(d.DataType);
                dc.Unique = i == 0;
                DataTable.Columns.Add(dc);
            }

            //The first column is the identifier column
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[0] };

            //Row management events
            DataTable.RowChanged += dataTable_RowChanged;
            // Both handlers are detached in DeleteRegistering.
            DataTable.RowDeleted += dataTable_RowDeleted;
        }

        /// <summary>
        /// The handlers are detached first, so the clearing and disposal that follow run with no
        /// handler attached.
        /// </summary>
        public override void DeleteRegistering()
        {
            DataTable.RowDeleted -= dataTable_RowDeleted;
            DataTable.RowChanged -= dataTable_RowChanged;
            DataTable.Rows.Clear();
            DataTable.PrimaryKey = null;
            DataTable.Columns.Clear();
            DataTable.Dispose();
            DataTable = null;
            Property = null;
            base.DeleteRegistering();
        }

        /// <summary>
        /// A deleted row has no Current version, and reading dataRow[0] would throw, so the
        /// Original key is read instead. The key is converted to text with column 0's rules.
        /// </summary>
        public string GetCurrentRowKeyString(DataRow dataRow)
        {
            //(This function must handle row deletion)

            object rowKey;
            // This branch covers calls from dataTable_RowDeleted.
            if (dataRow.RowState == DataRowState.Deleted)
            {
                rowKey = dataRow[0, DataRowVersion.Original];
            }
            else
            {
                rowKey = dataRow[0];
            }
            return PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, rowKey, 0);
        }

        public string GetColumnName(int currentColumnId)
        {
            return Property.DataTableColumnDescriptions[currentColumnId].ColumnName;
        }

        /// <summary>
        /// For an Added row every cell is compared against null; for a Modified row the Original
        /// and Current versions are compared. The comparison uses their converted XML text, so a
        /// change that converts to the same text writes nothing.
        /// </summary>
        private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRow payload = e.Row;
            if (payload.RowState == DataRowState.Unchanged ||
                payload.RowState == DataRowState.Detached)
            {
                //According to the datarows' behaviour, this condition should never happen
                return;
            }

            int currentRowIndex = DataTable.Rows.IndexOf(payload);

            // Taken from the current key, so when the key itself has changed this is already the
            // new key.
            string currentRowKeyString = GetCurrentRowKeyString(payload);
            // Filled only for Modified rows; for an Added row every entry stays null.
            object[] previousValues = new object[payload.Table.Columns.Count];

            //For each cell
            for (int currentColumnId = 0; currentColumnId < payload.Table.Columns.Count; currentColumnId++)
            {
                DataColumn col = payload.Table.Columns[currentColumnId];
                string currentColumnName = col.ColumnName;
                object oldValue = null;
                object currentValue = null;
                if (payload.RowState == DataRowState.Modified)
                {
                    oldValue = payload[col, DataRowVersion.Original];
                    currentValue = payload[col, DataRowVersion.Current];
                    previousValues[currentColumnId] = oldValue;
                }
                else if (payload.RowState == DataRowState.Added)
                {
                    oldValue = null;
                    currentValue = payload[col, DataRowVersion.Current];
                }
                else
                {
                    // Deleted rows are not expected here; they are handled by
                    // dataTable_RowDeleted.
                    throw new Exception();
                }

                string oldValueString = PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, oldValue, currentColumnId);
                string currentValueString = PropertyInstance_WithValue_DataTable.ConvertCellValueToXmlNodeInnerText(this, currentValue, currentColumnId);

                // The write runs for each cell whose text changed, and never while the row is
                // being loaded from XML.
                if (oldValueString != currentValueString &&
                    (!isReadingXml))
                {
                    //currentColumnId == 0 means the row key has changed.
                    //Condition(!isReadingXml): the load must not copy the read values back into the XML document

                    //Add/Update single value:
                    foreach (PropertyXmlAdapterTypeInstance_DataTable anyTypedXmlAdapterDataTable in
                                PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.Values)
                    {
                        // Non-empty text is written. For the key column, the adapter is addressed
                        // by the old key when there was one, which re-keys the row: a key changing
                        // from 7 to 9 calls WriteCellValue("7", name, "9"). A row whose old key
                        // text is empty uses the new key for both arguments.
                        if (currentValueString != "")
                        {
                            if (currentColumnId != 0)
                            {
                                anyTypedXmlAdapterDataTable.WriteCellValue(
                                    currentRowKeyString, currentColumnName, currentValueString);
                            }
                            else
                            {
                                if (oldValueString == "")
                                {
                                    anyTypedXmlAdapterDataTable.WriteCellValue(
                                        currentRowKeyString, currentColumnName, currentRowKeyString);
                                }
                                else
                                {
                                    anyTypedXmlAdapterDataTable.WriteCellValue(
                                        oldValueString, currentColumnName, currentRowKeyString);
                                }
                            }
                        }
                        else  //Cell empty
                        {
                            // Empty text deletes the cell when the adapter's XmlAdaptingInfo has
                            // no GridDescriptionsOfChildXmlNodesOfRowXmLElement; otherwise an
                            // empty value is written.
                            if (anyTypedXmlAdapterDataTable.XmlAdaptingInfo
                                    .GridDescriptionsOfChildXmlNodesOfRowXmLElement == null)
                            {
                                anyTypedXmlAdapterDataTable.DeleteCell(
                                    currentRowKeyString, currentColumnName);
                            }
                            else
                            {
                                anyTypedXmlAdapterDataTable.WriteCellValue(
                                    currentRowKeyString, currentColumnName, currentValueString);
                            }
                        }
                    }

                    // Runs once for every column whose text changed.
                    PropertyInstance_WithValue.MayToggleTradeStateToModifiedOrCorrected(this);
                } //End of Add/Modify single value
            }

            // The event type is taken before AcceptChanges, which sets RowState to Unchanged.
            TypedEventType typedEventType;
            {
                if (payload.RowState == DataRowState.Added)
                {
                    typedEventType = TypedEventType.Insert;
                }
                else if (payload.RowState == DataRowState.Modified)
                {
                    typedEventType = TypedEventType.Update;
                }
                else
                {
                    throw new Exception();
                }
            }

            // The Current values become the Original ones, so the next modification is compared
            // against these values.
            payload.AcceptChanges();

            if (!isReadingXml)
            {
                //Building the XML Protocol
                switch (typedEventType)
                {
                    case TypedEventType.Insert:
                        // Inserts and updates are reported only for edits, not for loads.
                        TypedPropertyInstance.RowInserted(payload);
                        break;
                    case TypedEventType.Update:
                        TypedPropertyInstance.RowUpdated(payload, previousValues);
                        break;
                    default:
                        throw new Exception();
                }
            }
            else
            {
                // Rows added while loading from XML are reported through this call instead.
                TypedPropertyInstance.RowLoadedFromXml(payload);
            }
        }

        /// <summary>
        /// Reads every cell's Original version, because the Current values are gone, then deletes
        /// the row by key in every adapter. This runs whether or not isReadingXml is set.
        /// </summary>
        private void dataTable_RowDeleted(object senderDataTable, DataRowChangeEventArgs e)
        {
            DataRow payload = e.Row;

            int rowId = payload.Table.Rows.IndexOf(payload);

            //(Must handle row deletion)
            string rowKey = GetCurrentRowKeyString(payload);
            object[] previousValues = new object[DataTable.Columns.Count];
            for (int currentColumnId = 0; currentColumnId < DataTable.Columns.Count; currentColumnId++)
            {
                previousValues[currentColumnId] = payload[currentColumnId, DataRowVersion.Original];
            }

            foreach (PropertyXmlAdapterTypeInstance_DataTable anyXmlAdapterTypeInstance in
                        PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.Values)
            {
                anyXmlAdapterTypeInstance.DeleteRow(rowKey);
            }

            PropertyInstance_WithValue.MayToggleTradeStateToModifiedOrCorrected(this);

            // Accepting a deleted row removes it from the table for good.
            payload.AcceptChanges();

            //Building the XML Protocol
            TypedPropertyInstance.RowDeleted(previousValues);
        }

        /// <summary>
        /// columnNames and xmlNodeInnerTexts are parallel lists, paired by index; each name must
        /// exist both in the table and in formatsOfXmlValues. Columns not listed keep the new row's
        /// defaults. Each text is parsed according to its column's type.
        /// </summary>
        public void AppendNewRowWithReadXmlValues(
            List<string> columnNames, List<string> xmlNodeInnerTexts)// Number of columns doesn't change.
        {
            DataRow newRow = DataTable.NewRow();
            for (int i = 0; i < columnNames.Count; i++)
            {
                string columnName = columnNames[i];
                string xmlNodeInnerText = xmlNodeInnerTexts[i];

                //Getting the CellValue from XML string
                Type columnDataType = DataTable.Columns[columnName].DataType;
                string inputFormat = formatsOfXmlValues[columnName];
                object newCellValue;
                if (columnDataType == typeof(DateTime))
                {
                    {
                        // Empty text stores an empty cell.
                        if (xmlNodeInnerText == "")
                        {
                            newCellValue = null;
                        }
                        else if (inputFormat == null)
                        {
                            // Empty text is handled above, so Parse only receives non-empty
                            // text.
                            newCellValue = DateTime.Parse(xmlNodeInnerText, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // A format, when given, must match exactly, in the invariant culture.
                            newCellValue = DateTime.ParseExact(
                                                xmlNodeInnerText, inputFormat, CultureInfo.InvariantCulture);
                        }
                    }
                }
                else if (columnDataType == typeof(decimal))
                {
                    if (xmlNodeInnerText != "")
                    {
                        // A format starting with "%" scales the stored fraction to a percentage:
                        // "0.25" becomes 25.
                        if (inputFormat != null && inputFormat.StartsWith("%"))
                        {
                            newCellValue = (decimal.Parse(xmlNodeInnerText, CultureInfo.InvariantCulture) * 100);
                        }
                        else
                        {
                            newCellValue = decimal.Parse(xmlNodeInnerText, CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        newCellValue = null;
                    }
                }
                else if (columnDataType == typeof(long))
                {
                    //The format characters other than digits placeholders are removed from the text
                    if (inputFormat != null)
                    {
                        // Strips the digit placeholders from the format and removes what remains
                        // from the text. Example: the format "0 pcs" leaves " pcs", and "12 pcs"
                        // becomes "12". Any other leftover character makes long.Parse throw, as
                        // does empty text.
                        inputFormat = inputFormat.Replace("0", "");
                        inputFormat = inputFormat.Replace("#", "");
                        if (inputFormat != "")
                        {
                            xmlNodeInnerText = xmlNodeInnerText.Replace(inputFormat, "");
                        }
                    }
                    newCellValue = long.Parse(xmlNodeInnerText, CultureInfo.InvariantCulture);
                }
                else if (columnDataType == typeof(bool))
                {
                    // Only the exact lowercase "true" gives true; any other text gives false.
                    newCellValue = xmlNodeInnerText == "true";
                }
                else if (columnDataType == typeof(string))
                {
                    // Strings are kept as they are, including empty ones.
                    newCellValue = xmlNodeInnerText;
                }
                else
                {
                    // Any column type not handled above throws.
                    throw new Exception();
                }

                // Null results are stored as DBNull.Value, the DataTable's marker for an empty
                // cell.
                newRow[columnName] = newCellValue != null ? newCellValue : DBNull.Value;
            }
            //The following call to DataTable.Rows.Add(newRow) raises the RowChanged event which has to be 
            //muted so that the reading process does not rewrite the XML document.
            isReadingXml = true;
            // The finally block resets the flag even if Add throws, for example on a duplicate
            // primary key.
            try
            {
                DataTable.Rows.Add(newRow);
            }
            finally
            {
                isReadingXml = false;
            }
        }

        /// <summary>
        /// Walks backwards because each Delete raises RowDeleted, whose handler accepts the
        /// deletion and removes the row, shifting the later indexes.
        /// </summary>
        public void DeleteAllRows()
        {
            for (int rowId = DataTable.Rows.Count - 1; rowId >= 0; rowId--)
            {
                DataRow dr = DataTable.Rows[rowId];
                dr.Delete();
            }
        }

        #region Typed property instance

        /// <summary>
        /// All three row handlers dereference this, so it must be assigned before any row event
        /// fires.
        /// </summary>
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

        /// <summary>
        /// Tells the change handler's two reporting paths apart.
        /// </summary>
        private enum TypedEventType
        {
            Insert,
            Update,
        }
    }
}
