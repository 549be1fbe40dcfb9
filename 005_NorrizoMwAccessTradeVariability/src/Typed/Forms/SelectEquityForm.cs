/*
 * Lets the user pick one share or one equity index from an in-memory Equity dataset, in one of
 * four ways: by Reuters code, by ISIN, by name narrowed with area, currency and exchange
 * drop-downs, or from a history of earlier picks kept as an XML file per underlying type. The
 * constructor builds two DataTables, fills the drop-downs from the dataset's Area, Currency and
 * Exchange tables, and then loads the history file from the given directory or creates it. Every
 * search goes through addResult to refill dataTable_Results, which the results grid shows.
 * Choosing a row runs setFormResults to copy it into ReutersCode and the private fields, then
 * stamps that code in the history, rewrites the XML file and closes the form. The area, currency
 * and exchange combos narrow one another; the exchange handler detaches the other two combos'
 * handlers while it sets their values and reattaches them afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability.Typed.Forms
{
    /// <summary>
    /// Its Select buttons carry DialogResult.OK and its Cancel buttons DialogResult.Cancel, so a
    /// caller can show it modally, check the result and then read the public ReutersCode field.
    /// </summary>
    public class SelectEquityForm : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region MEMBERS
        #region EXTERNALLY SET
        /// <summary>
        /// Dataset that every search reads: Share and Index rows for the exact and partial code
        /// passes, Underlying for the ISIN and name filters, and Exchange, Area and Currency for
        /// the drop-downs.
        /// </summary>
        private Equity equity;
        /// <summary>
        /// Decides which table the code search and the one-child test use, the window title and the
        /// history file name; the constructor throws for any value other than Share or EquityIndex.
        /// </summary>
        private UnderlyingType underlyingType;
        /// <summary>
        /// Folder that holds the history XML file; the constructor searches it and may write a new
        /// file into it.
        /// </summary>
        private DirectoryInfo dataStoragesDirectoryInfo;
        #endregion
        #region INTERNALLY SET
        #region CONSTANTS
        /// <summary>
        /// Absolute path of the history XML file, set once in the constructor; every later write in
        /// this class goes to this path.
        /// </summary>
        private string fullName_History_Underlying;
        #endregion
        /// <summary>
        /// Maps area display name to area code; the sorted keys fill the area combo and the search
        /// maps the chosen name back to a code. If two area rows share a name, the later row's code
        /// wins.
        /// </summary>
        private SortedDictionary<string, string> areaNames_areaCodes;
        /// <summary>
        /// Currency codes sorted once in the constructor and reused whenever the currency combo is
        /// refilled with the full list.
        /// </summary>
        private List<string> currencyCodes;
        /// <summary>
        /// Maps exchange display name to exchange code, in the same way as the area map, for the
        /// exchange combo and the name search.
        /// </summary>
        private SortedDictionary<string, string> exchangeNames_exchangeCodes;
        #endregion
        #endregion

        #region PROPERTIES
        #region INTERNALLY SET
        #region DATATABLE RESULTS
        /// <summary>
        /// Rows of the last search that found anything. The grid shows this table and Select reads
        /// its focused row.
        /// </summary>
        private DataTable dataTable_Results;
        /// <summary>
        /// The column names are shared by the results table, the history table and setFormResults,
        /// so one history row and one result row can be read the same way; renaming one also
        /// changes the attribute names in the history XML file.
        /// </summary>
        private string dataColumnName_ReutersCode = "ReutersCode";
        private DataColumn dataColumn_Results_ReutersCode;
        private string dataColumnName_Name = "Name";
        private DataColumn dataColumn_Results_Name;
        private string dataColumnName_Isin = "Isin";
        private DataColumn dataColumn_Results_Isin;
        private string dataColumnName_ExchangeCode = "ExchangeCode";
        private DataColumn dataColumn_Results_ExchangeCode;
        private string dataColumnName_CurrencyCode = "CurrencyCode";
        private DataColumn dataColumn_Results_CurrencyCode;
        private string dataColumnName_AreaCode = "AreaCode";
        private DataColumn dataColumn_Results_AreaCode;
        #endregion
        #region DATATABLE HISTORY
        /// <summary>
        /// Earlier picks, one row per Reuters code with the time of the last pick; it mirrors the
        /// history XML file and is rewritten to it after each change.
        /// </summary>
        private DataTable dataTable_History;
        private DataColumn dataColumn_History_ReutersCode;
        private DataColumn dataColumn_History_Name;
        private DataColumn dataColumn_History_Isin;
        private DataColumn dataColumn_History_ExchangeCode;
        private DataColumn dataColumn_History_CurrencyCode;
        private DataColumn dataColumn_History_AreaCode;
        /// <summary>
        /// The timestamp is kept as a string; the format used when writing it is fixed-width with
        /// the most significant part first, so ordering the strings also orders the picks in time,
        /// and the history grid's descending sort depends on that.
        /// </summary>
        private string dataColumnName_DateTimeStamp = "DateTimeStamp";
        private DataColumn dataColumn_History_DateTimeStamp;
        #endregion
        #endregion

        #region UPDATED BY EVENTS
        /// <summary>
        /// The caller's result: it holds null until a row is chosen, is set only through
        /// setFormResults and is reset to null by the clear-history button in one case.
        /// </summary>
        public string ReutersCode;
        /// <summary>
        /// The remaining fields of the chosen row; they are copied into a new history row when a
        /// code is picked for the first time.
        /// </summary>
        private string name;
        private string isin;
        private string exchangeCode;
        private string currencyCode;
        private string areaCode;
        #endregion
        #endregion

        #region CONTROLS
        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl_ReutersCode;
        private DevExpress.XtraEditors.TextEdit textEdit_ReutersCode;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FindByReutersCode;
        private DevExpress.XtraEditors.GroupControl groupControl_FindByReutersCode;
        private DevExpress.XtraEditors.GroupControl groupControl_SearchByISIN;
        private DevExpress.XtraEditors.LabelControl labelControl_Isin;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SearchByIsin;
        private DevExpress.XtraEditors.TextEdit textEdit_Isin;
        private DevExpress.XtraEditors.GroupControl groupControl_SearchByName;
        private DevExpress.XtraEditors.LabelControl labelControl_ExchangeName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ExchangeName;
        private DevExpress.XtraEditors.LabelControl labelControl_Name;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SearchByName;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraEditors.LabelControl labelControl_CurrencyCode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CurrencyCode;
        private DevExpress.XtraEditors.LabelControl labelControl_AreaName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AreaName;
        private DevExpress.XtraGrid.GridControl gridControl_Results;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Results;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ReutersCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Isin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ExchangeCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CurrencyCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AreaCode;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Select;
        private DevExpress.XtraGrid.GridControl gridControl_History;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_History;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_ReutersCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_Name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_Isin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_ExchangeCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_CurrencyCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_AreaCode;
        private DevExpress.XtraEditors.GroupControl groupControl_History;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CancelInHistory;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SelectFromHistory;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_History_DateTimeStamp;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ClearHistory;
        #endregion

        #region METHODS
        /// <summary>
        /// The two DataTables must exist before InitializeComponent, because the grids bind to them
        /// in their Load handlers. The combos and history buttons are filled and enabled only after
        /// InitializeComponent, because it creates those controls. An unsupported underlyingType
        /// throws after the controls exist, so no form is returned.
        /// </summary>
        public SelectEquityForm(Equity equity, UnderlyingType underlyingType, DirectoryInfo dataStoragesDirectoryInfo)
        {
            this.equity = equity;
            this.underlyingType = underlyingType;
            this.dataStoragesDirectoryInfo = dataStoragesDirectoryInfo;

            #region DATATABLE RESULTS
            // Columns are built one by one with AllowDBNull false, so every result row must supply
            // all six strings; addResult turns a null ISIN into an empty string for this reason.
            this.dataTable_Results = new DataTable("Results");
            #region COLUMN ReutersCode VARCHAR
            this.dataColumn_Results_ReutersCode = new DataColumn(this.dataColumnName_ReutersCode, typeof(string));
            this.dataColumn_Results_ReutersCode.AllowDBNull = false;
            // MappingType.Attribute writes each value as an XML attribute of the row element; this
            // matters for the history table, whose columns use the same setting and are saved to
            // disk.
            this.dataColumn_Results_ReutersCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_Results.Columns.Add(this.dataColumn_Results_ReutersCode);
            #endregion
            #region COLUMN Name VARCHAR
            this.dataColumn_Results_Name = new DataColumn(this.dataColumnName_Name, typeof(string));
            this.dataColumn_Results_Name.AllowDBNull = false;
            this.dataColumn_Results_Name.ColumnMapping = MappingType.Attribute;
            this.dataTable_Results.Columns.Add(this.dataColumn_Results_Name);
            #endregion
            #region COLUMN Isin VARCHAR
            this.dataColumn_Results_Isin = new DataColumn(this.dataColumnName_Isin, typeof(string));
            this.dataColumn_Results_Isin.AllowDBNull = false;
            this.dataColumn_Results_Isin.ColumnMapping = MappingType.Attribute;
            this.dataTable_Results.Columns.Add(this.dataColumn_Results_Isin);
            #endregion
            #region COLUMN ExchangeCode VARCHAR
            this.dataColumn_Results_ExchangeCode = new DataColumn(this.dataColumnName_ExchangeCode, typeof(string));
            this.dataColumn_Results_ExchangeCode.AllowDBNull = false;
            this.dataColumn_Results_ExchangeCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_Results.Columns.Add(this.dataColumn_Results_ExchangeCode);
            #endregion
            #region COLUMN CurrencyCode VARCHAR
            this.dataColumn_Results_CurrencyCode = new DataColumn(this.dataColumnName_CurrencyCode, typeof(string));
            this.dataColumn_Results_CurrencyCode.AllowDBNull = false;
            this.dataColumn_Results_CurrencyCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_Results.Columns.Add(this.dataColumn_Results_CurrencyCode);
            #endregion
            #region COLUMN AreaCode VARCHAR
            this.dataColumn_Results_AreaCode = new DataColumn(this.dataColumnName_AreaCode, typeof(string));
            this.dataColumn_Results_AreaCode.AllowDBNull = false;
            this.dataColumn_Results_AreaCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_Results.Columns.Add(this.dataColumn_Results_AreaCode);
            #endregion
            #region SET Results' PRIMARY KEY
            // With CaseSensitive set, the primary key treats codes that differ only in letter case
            // as distinct. The prefix and substring passes match without regard to case, so they
            // can return such codes together without a key clash; an exact duplicate code would
            // still make Rows.Add throw.
            dataTable_Results.CaseSensitive = true;
            this.dataTable_Results.PrimaryKey = new DataColumn[] {
                this.dataColumn_Results_ReutersCode
            };
            #endregion
            #endregion
            #region DATATABLE HISTORY
            // The table name includes the enum member name, for example "History_Share", and
            // WriteXml uses it as the element name of each row; reading a file back needs the same
            // name.
            this.dataTable_History = new DataTable("History_" + this.underlyingType.ToString());
            #region COLUMN ReutersCode VARCHAR
            this.dataColumn_History_ReutersCode = new DataColumn(this.dataColumnName_ReutersCode, typeof(string));
            this.dataColumn_History_ReutersCode.AllowDBNull = false;
            this.dataColumn_History_ReutersCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_ReutersCode);
            #endregion
            #region COLUMN Name VARCHAR
            this.dataColumn_History_Name = new DataColumn(this.dataColumnName_Name, typeof(string));
            this.dataColumn_History_Name.AllowDBNull = false;
            this.dataColumn_History_Name.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_Name);
            #endregion
            #region COLUMN Isin VARCHAR
            this.dataColumn_History_Isin = new DataColumn(this.dataColumnName_Isin, typeof(string));
            this.dataColumn_History_Isin.AllowDBNull = false;
            this.dataColumn_History_Isin.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_Isin);
            #endregion
            #region COLUMN ExchangeCode VARCHAR
            this.dataColumn_History_ExchangeCode = new DataColumn(this.dataColumnName_ExchangeCode, typeof(string));
            this.dataColumn_History_ExchangeCode.AllowDBNull = false;
            this.dataColumn_History_ExchangeCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_ExchangeCode);
            #endregion
            #region COLUMN CurrencyCode VARCHAR
            this.dataColumn_History_CurrencyCode = new DataColumn(this.dataColumnName_CurrencyCode, typeof(string));
            this.dataColumn_History_CurrencyCode.AllowDBNull = false;
            this.dataColumn_History_CurrencyCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_CurrencyCode);
            #endregion
            #region COLUMN AreaCode VARCHAR
            this.dataColumn_History_AreaCode = new DataColumn(this.dataColumnName_AreaCode, typeof(string));
            this.dataColumn_History_AreaCode.AllowDBNull = false;
            this.dataColumn_History_AreaCode.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_AreaCode);
            #endregion
            #region COLUMN DateTimeStamp VARCHAR
            this.dataColumn_History_DateTimeStamp = new DataColumn(this.dataColumnName_DateTimeStamp, typeof(string));
            this.dataColumn_History_DateTimeStamp.AllowDBNull = false;
            this.dataColumn_History_DateTimeStamp.ColumnMapping = MappingType.Attribute;
            this.dataTable_History.Columns.Add(this.dataColumn_History_DateTimeStamp);
            #endregion
            #region SET History' PRIMARY KEY
            // This table keeps the default CaseSensitive of false, so the Rows.Find done on Select
            // matches a code that differs only in case and refreshes that row instead of adding a
            // new one.
            this.dataTable_History.PrimaryKey = new DataColumn[] {
                this.dataColumn_History_ReutersCode
            };
            #endregion
            #endregion
            InitializeComponent();

            #region TITLE
            // The constructor's title replaces the default title set in InitializeComponent.
            if (underlyingType == UnderlyingType.Share)
            {
                this.Text = "Select Share...";
            }
            else if (underlyingType == UnderlyingType.EquityIndex)
            {
                this.Text = "Select Index...";
            }
            else
            {
                throw new Exception("Unexpected UnderlyingType (" + this.underlyingType.ToString() + ").");
            }
            #endregion

            #region OTHER OBJECT's CONSTRUCTOR
            // The indexer assignment overwrites duplicate names instead of throwing, as Add would.
            areaNames_areaCodes = new SortedDictionary<string, string>();
            foreach (Equity.AreaRow areaRow in equity.Area)
            {
                areaNames_areaCodes[areaRow.Name] = areaRow.Code;
            }

            // The combo holds names only; the name search and the narrowing logic map them back to
            // codes through the dictionary.
            comboBoxEdit_AreaName.Properties.Items.AddRange(areaNames_areaCodes.Keys.ToArray());

            currencyCodes = new List<string>();
            foreach (Equity.CurrencyRow currencyRow in equity.Currency)
            {
                currencyCodes.Add(currencyRow.Code);
            }
            // Sorted once so that both the initial fill and later refills show the codes in the
            // same order.
            currencyCodes.Sort();
            comboBoxEdit_CurrencyCode.Properties.Items.AddRange(currencyCodes.ToArray());

            exchangeNames_exchangeCodes = new SortedDictionary<string, string>();
            foreach (Equity.ExchangeRow exchangeRow in equity.Exchange)
            {
                exchangeNames_exchangeCodes[exchangeRow.Name] = exchangeRow.Code;
            }
            // Exchange names are taken from the sorted dictionary keys, so the combo starts in
            // name order.
            comboBoxEdit_ExchangeName.Properties.Items.AddRange(exchangeNames_exchangeCodes.Keys.ToArray());
            #endregion

            #region COMPLETE FORM : DataTable History
            // The file name follows the enum name, for example "History_EquityIndex.xml", so
            // shares and indices keep separate histories in the same folder.
            string xmlFileName_History_Underlying = "History_" + this.underlyingType.ToString() + ".xml";
            // GetFiles takes the name as a search pattern with no wildcard; the first match, if
            // any, is used.
            FileInfo[] xmlFileInfos_History_Underlying = this.dataStoragesDirectoryInfo.GetFiles(xmlFileName_History_Underlying);
            if (xmlFileInfos_History_Underlying.Length != 0)
            {
                FileInfo xmlFileInfo_History_Underlying = xmlFileInfos_History_Underlying[0];
                this.fullName_History_Underlying = xmlFileInfo_History_Underlying.FullName;
                // ReadXml loads rows into the schema built above. The history Select and Clear
                // buttons start disabled and are enabled here only when at least one row was read.
                this.dataTable_History.ReadXml(this.fullName_History_Underlying);
                if (dataTable_History.Rows.Count > 0)
                {
                    simpleButton_SelectFromHistory.Enabled = true;
                    simpleButton_ClearHistory.Enabled = true;
                }
            }
            else
            {
                // With no file present, an empty table is written at once so that a later write or
                // a later run finds a file; the path is joined with a backslash.
                this.fullName_History_Underlying = this.dataStoragesDirectoryInfo.FullName
                    + "\\" + xmlFileName_History_Underlying;
                this.dataTable_History.WriteXml(this.fullName_History_Underlying);
            }
            #endregion
        }
        /// <summary>
        /// Looks up the typed code in three passes, stopping at the first pass that finds anything:
        /// the exact primary-key lookup, then a case-insensitive prefix match, then a
        /// case-insensitive substring match. Example: with codes "AB.X" and "XAB" and input "ab",
        /// the exact lookup finds nothing, the prefix pass finds "AB.X", and "XAB" is never listed
        /// because the substring pass is skipped.
        /// </summary>
        private void simpleButton_FindByReutersCode_Click(object sender, EventArgs e)
        {
            string reutersCode = this.textEdit_ReutersCode.Text;

            #region VERIFY INPUT
            // Both null and empty text are rejected, and focus returns to the code box.
            if (string.IsNullOrEmpty(reutersCode))
            {
                MessageBox.Show("The provided RIC cannot be empty.");
                this.textEdit_ReutersCode.Focus();

                return;
            }
            #endregion

            #region FIND THE UNDERLYING
            // The list collects the parent Underlying rows rather than the Share or Index rows,
            // because addResult reads its columns from Underlying and its Exchange parent.
            List<Equity.UnderlyingRow> resultUnderlyingRows = new List<Equity.UnderlyingRow>();
            // First, we check if there are exact 'equity.<underlying-type>' rows 
            //   having the provided ReutersCode that start with the provided ReutersCode.
            if (this.underlyingType == UnderlyingType.Share)
            {
                // FindByReutersCode is the typed primary-key lookup and returns null when there is
                // no row.
                Equity.ShareRow shareRow = this.equity.Share.FindByReutersCode(reutersCode);
                if (shareRow != null)
                {
                    resultUnderlyingRows.Add(shareRow.UnderlyingRow);
                }

                if (resultUnderlyingRows.Count == 0)
                {
                    // Select() with no filter returns every row; ToUpper on both sides makes the
                    // comparison ignore case.
                    foreach (DataRow row in this.equity.Share.Select())
                    {
                        Equity.ShareRow equityRow = (Equity.ShareRow)row;
                        if (equityRow.ReutersCode.ToUpper().StartsWith(reutersCode.ToUpper()))
                        {
                            resultUnderlyingRows.Add(equityRow.UnderlyingRow);
                        }
                    }
                }

                if (resultUnderlyingRows.Count == 0)
                {
                    foreach (DataRow row in this.equity.Share.Select())
                    {
                        Equity.ShareRow equityRow = (Equity.ShareRow)row;
                        if (equityRow.ReutersCode.ToUpper().Contains(reutersCode.ToUpper()))
                        {
                            resultUnderlyingRows.Add(equityRow.UnderlyingRow);
                        }
                    }
                }
            }
            else if (this.underlyingType == UnderlyingType.EquityIndex)
            {
                // Same three passes as for shares, run against the Index table.
                Equity.IndexRow equityIndexRow = this.equity.Index.FindByReutersCode(reutersCode);
                if (equityIndexRow != null)
                {
                    resultUnderlyingRows.Add(equityIndexRow.UnderlyingRow);
                }

                if (resultUnderlyingRows.Count == 0)
                {
                    foreach (DataRow row in this.equity.Index.Select())
                    {
                        Equity.IndexRow equityIndexRow_
                            = (Equity.IndexRow)row;
                        if (equityIndexRow_.ReutersCode.ToUpper().StartsWith(reutersCode.ToUpper()))
                        {
                            resultUnderlyingRows.Add(equityIndexRow_.UnderlyingRow);
                        }
                    }
                }

                if (resultUnderlyingRows.Count == 0)
                {
                    foreach (DataRow row in this.equity.Index.Select())
                    {
                        Equity.IndexRow equityIndexRow_ = (Equity.IndexRow)row;
                        if (equityIndexRow_.ReutersCode.ToUpper().Contains(reutersCode.ToUpper()))
                        {
                            resultUnderlyingRows.Add(equityIndexRow_.UnderlyingRow);
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Unexpected UnderlyingType (" + this.underlyingType.ToString() + ").");
            }

            // Previous results are replaced only when something was found; on a miss the old rows
            // stay in the grid and the Select button keeps its state.
            if (resultUnderlyingRows.Count != 0)
            {
                this.dataTable_Results.Rows.Clear();
                foreach (Equity.UnderlyingRow underlyingRow in resultUnderlyingRows)
                {
                    this.addResult(underlyingRow);
                }
                // Nothing else in this class disables the Select button, so once enabled it stays
                // enabled.
                this.simpleButton_Select.Enabled = true;
            }
            else
            {
                if (this.underlyingType == UnderlyingType.Share)
                {
                    MessageBox.Show(
                        "Unable to find any 'Share' associated to the provided RIC (= '" + reutersCode + "')."
                        );
                    this.textEdit_ReutersCode.Focus();
                }
                else if (this.underlyingType == UnderlyingType.EquityIndex)
                {
                    MessageBox.Show(
                        "Unable to find any 'Equity Index' associated to the provided RIC (= '" + reutersCode + "')."
                        );
                    this.textEdit_ReutersCode.Focus();
                }
                else
                {
                    throw new Exception("Unexpected UnderlyingType (" + this.underlyingType.ToString() + ").");
                }
                return;
            }
            #endregion
        }
        // Key event handlers.
        private void textEdit_ReutersCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the Find button through PerformClick; marking the key handled stops the
            // editor from processing it further.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.simpleButton_FindByReutersCode.PerformClick();
            }
        }
        /// <summary>
        /// The only checks are that the text is not empty and is exactly 12 characters long; no
        /// other ISIN format rule is tested before the exact filter on Underlying.Isin.
        /// </summary>
        private void simpleButton_SearchByIsin_Click(object sender, EventArgs e)
        {
            #region VERIFY INPUT DATA
            #region ISIN NON EMPTY
            if (this.textEdit_Isin.Text == string.Empty)
            {
                MessageBox.Show("The provided ISIN cannot be empty.");
                this.textEdit_Isin.Focus();

                return;
            }
            #endregion
            #region ISIN MUST HAVE 12 CHARACTERS
            if (this.textEdit_Isin.Text.Length != 12)
            {
                MessageBox.Show("The provided ISIN is not 12-character long.");
                this.textEdit_Isin.Focus();

                return;
            }
            #endregion
            #endregion

            // Doubling single quotes keeps the text inside the expression's string literal: an
            // input containing O'X becomes the literal 'O''X'.
            string filterExpression = "Isin = '" + this.textEdit_Isin.Text.Replace("'", "''") + "'";
            displayResults(filterExpression);
        }
        // Key event handlers.
        private void textEdit_Isin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the ISIN search button.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.simpleButton_SearchByIsin.PerformClick();
            }
        }
        /// <summary>
        /// Builds a DataTable filter on Underlying from the uppercased name text and the combos,
        /// then hands it to displayResults. Example: name "ab" and an exchange with code XC give
        /// Name Like '*AB*' And ExchangeCode = 'XC'. An empty name gives Name Like '*', which
        /// matches every name.
        /// </summary>
        private void simpleButton_SearchByName_Click(object sender, EventArgs e)
        {
            string name = this.textEdit_Name.Text;
            name = name.ToUpper();

            string filterExpression = "Name Like '*" + name.Replace("'", "''") + "*'";
            if (name == "")
            {
                filterExpression = "Name Like '*'";
            }

            // A chosen exchange takes precedence, and area and currency are not added to the
            // filter; in that state the exchange handler has already set those combos to the
            // exchange's own area and currency.
            string exchangeName = (string)this.comboBoxEdit_ExchangeName.SelectedItem;

            if (!string.IsNullOrEmpty(exchangeName))
            {
                string exchangeCode = exchangeNames_exchangeCodes[exchangeName];
                filterExpression = filterExpression + " And ExchangeCode = '" + exchangeCode + "'";
            }
            else
            {
                // Area and currency are matched on the parent Exchange row through the
                // Underlying__Exchange relation, because Underlying rows carry only the exchange
                // code; a null SelectedItem means nothing was chosen.
                string areaName = (string)this.comboBoxEdit_AreaName.SelectedItem;
                if (areaName != null)
                {
                    string areaCode = areaNames_areaCodes[areaName];
                    filterExpression
                        = filterExpression + " And Parent(Underlying__Exchange).AreaCode = '" + areaCode + "'";
                }

                string currencyCode = (string)this.comboBoxEdit_CurrencyCode.SelectedItem;
                if (currencyCode != null)
                {
                    filterExpression
                        = filterExpression + " And Parent(Underlying__Exchange).CurrencyCode = '" + currencyCode + "'";
                }
            }

            displayResults(filterExpression);
        }
        /// <summary>
        /// Runs the filter on Underlying and keeps a row only when it has exactly one child row of
        /// the current type, Share or Index; found rows replace the previous results, otherwise a
        /// message is shown and earlier results stay.
        /// </summary>
        private void displayResults(string filterExpersion)
        {
            DataRow[] underlyingRows
                = this.equity.Underlying.Select(
                    filterExpersion);

            List<Equity.UnderlyingRow> resultUnderlyingRows = new List<Equity.UnderlyingRow>();
            int underlyingRowCount;
            foreach (Equity.UnderlyingRow underlyingRow in underlyingRows)
            {
                #region COUNT NUMBER OF SHARE/EQUITYINDEX-ROWS CORRESPONDING TO THE Underlying-ROW
                if (this.underlyingType == UnderlyingType.Share)
                {
                    underlyingRowCount = underlyingRow.GetShareRows().Length;
                }
                else if (this.underlyingType == UnderlyingType.EquityIndex)
                {
                    underlyingRowCount = underlyingRow.GetIndexRows().Length;
                }
                else
                {
                    // The constructor already rejects other types, so this throw only guards the
                    // branch.
                    throw new Exception();
                }
                #endregion
                // To select an item among a search result, we require that it corresponds to a unique
                // 'Share' or 'Index' row (if no single 'Share' or 'Index' row is found for the 
                // 'Underlying' item, then it has not to be considered).
                if (underlyingRowCount == 1)
                {
                    resultUnderlyingRows.Add(underlyingRow);
                }
            }

            if (resultUnderlyingRows.Count != 0)
            {
                this.dataTable_Results.Rows.Clear();

                foreach (Equity.UnderlyingRow underlyingRow in resultUnderlyingRows)
                {
                    this.addResult(underlyingRow);
                }

                this.simpleButton_Select.Enabled = true;
            }
            else
            {
                MessageBox.Show("Unable to find any " + this.underlyingType.ToString() + " associated to the provided information.");
                // Focus goes to the code box whether the search came from the ISIN box or the name
                // box.
                this.textEdit_ReutersCode.Focus();

                return;
            }
        }
        // Key event handlers.
        private void textEdit_Name_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the name search button.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.simpleButton_SearchByName.PerformClick();
            }
        }
        /// <summary>
        /// Copies one Underlying row into the results table, taking currency and area from its
        /// parent Exchange row, so the underlying must have an exchange row. A null ISIN is stored
        /// as an empty string because the column does not allow DBNull.
        /// </summary>
        private void addResult(Equity.UnderlyingRow underlying)
        {
            #region ADD A ROW
            DataRow newRow = this.dataTable_Results.NewRow();
            newRow[this.dataColumn_Results_ReutersCode] = underlying.ReutersCode;
            newRow[this.dataColumn_Results_Name] = underlying.Name;
            newRow[this.dataColumn_Results_Isin] = underlying.IsIsinNull() ? "" : underlying.Isin;
            newRow[this.dataColumn_Results_ExchangeCode] = underlying.ExchangeCode;
            newRow[this.dataColumn_Results_CurrencyCode] = underlying.ExchangeRow.CurrencyCode;
            newRow[this.dataColumn_Results_AreaCode] = underlying.ExchangeRow.AreaCode;
            this.dataTable_Results.Rows.Add(newRow);
            #endregion
        }
        /// <summary>
        /// GetDataRow returns null when no row is focused, for example on an empty grid; then only
        /// a message is shown. Otherwise the row is copied into the result fields, recorded in the
        /// history, saved, and the form is closed.
        /// </summary>
        private void simpleButton_Select_Click(object sender, EventArgs e)
        {
            DataRow selectedRow = this.gridView_Results.GetDataRow(this.gridView_Results.FocusedRowHandle);
            if (selectedRow != null)
            {
                string reutersCode = (string)selectedRow[dataColumnName_ReutersCode];
                this.setFormResults(selectedRow);
            }
            else
            {
                MessageBox.Show("No Underlying chosen in the Result grid.");
                return;
            }
            // Sauvegarde le choix (historique).
            DataRow existingRow = this.dataTable_History.Rows.Find(this.ReutersCode);
            if (existingRow == null)
            {
                existingRow = this.dataTable_History.NewRow();
                existingRow[this.dataColumn_History_ReutersCode] = this.ReutersCode;
                existingRow[this.dataColumn_History_Name] = this.name;
                existingRow[this.dataColumn_History_Isin] = this.isin;
                existingRow[this.dataColumn_History_ExchangeCode] = this.exchangeCode;
                existingRow[this.dataColumn_History_CurrencyCode] = this.currencyCode;
                existingRow[this.dataColumn_History_AreaCode] = this.areaCode;
                // Local time, written with milliseconds in a fixed-width format so that sorting
                // the strings orders the picks by time.
                existingRow[this.dataColumn_History_DateTimeStamp] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                dataTable_History.Rows.Add(existingRow);
            }
            else
            {
                existingRow[this.dataColumn_History_DateTimeStamp] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            // The read-only attribute is cleared first so that WriteXml can overwrite the file.
            FileInfo xmlFileInfo_History = new System.IO.FileInfo(this.fullName_History_Underlying);
            if (xmlFileInfo_History.IsReadOnly)
            {
                xmlFileInfo_History.IsReadOnly = false;
            }
            // The whole table is rewritten on every save, not appended.
            this.dataTable_History.WriteXml(this.fullName_History_Underlying);

            // Closing here ends the dialog; the caller then finds the pick in ReutersCode.
            this.Close();
        }
        /// <summary>
        /// Cancel only closes; ReutersCode keeps whatever it held, which is null if nothing was
        /// picked.
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both the area and the currency handlers rerun the same narrowing; the exchange handler
        /// detaches them while it sets these combos itself.
        /// </summary>
        private void areaName_SelectedValueChanged(object sender, EventArgs e)
        {
            computeSelectableAreaNamesCurrencyCodesExchangeNames();
        }
        /// <summary>
        /// Same recompute as for the area combo.
        /// </summary>
        private void currencyCode_SelectedValueChanged(object sender, EventArgs e)
        {
            computeSelectableAreaNamesCurrencyCodesExchangeNames();
        }
        /// <summary>
        /// Rebuilds all three combos from the area and currency texts in four cases. With neither
        /// set, all lists are full. With an area only, areas stay full and currencies and exchanges
        /// come from that area's exchanges. With a currency only, currencies stay full and areas
        /// and exchanges come from that currency's exchanges. With both set, areas and currencies
        /// stay full and exchanges must match both. Example: an area whose exchanges are E1 in C1
        /// and E2 in C2 gives exchanges E1, E2 and currencies C1, C2.
        /// </summary>
        private void computeSelectableAreaNamesCurrencyCodesExchangeNames()
        {
            // The texts are read before the item lists are cleared, so the current choices drive
            // the rebuild.
            string areaName = this.comboBoxEdit_AreaName.Text;
            string currencyCode = this.comboBoxEdit_CurrencyCode.Text;

            // Clear previous list and fill it with new elements regarding what has been selected on the other drop-down.
            this.comboBoxEdit_AreaName.Properties.Items.Clear();
            this.comboBoxEdit_CurrencyCode.Properties.Items.Clear();
            // The chosen exchange is saved before its list is cleared so that it can be kept if it
            // is still valid.
            string exchangeName = (string)this.comboBoxEdit_ExchangeName.SelectedItem;
            this.comboBoxEdit_ExchangeName.Properties.Items.Clear();
            List<string> selectableAreaNames;
            List<string> selectableCurrencyCodes;
            List<string> selectableExchangeNames;
            if (areaName == "" && currencyCode == "")
            {
                selectableAreaNames = new List<string>(areaNames_areaCodes.Keys);
                selectableCurrencyCodes = new List<string>(currencyCodes);
                selectableExchangeNames = new List<string>(exchangeNames_exchangeCodes.Keys);
            }
            else if (areaName != "" && currencyCode == "")
            {
                selectableAreaNames = new List<string>(areaNames_areaCodes.Keys);

                // The area name is mapped to its code, and the Area row's child Exchange rows
                // supply the narrowed lists.
                string areaCode = areaNames_areaCodes[areaName];
                Equity.ExchangeRow[] exchangeRows
                    = equity.Area.FindByCode(areaCode).GetExchangeRows();
                selectableCurrencyCodes = new List<string>();
                selectableExchangeNames = new List<string>();
                foreach (Equity.ExchangeRow exchangeRow in exchangeRows)
                {
                    selectableExchangeNames.Add(exchangeRow.Name);
                    // Several exchanges of one area can share a currency, so Contains removes the
                    // duplicates.
                    if (!selectableCurrencyCodes.Contains(exchangeRow.CurrencyCode))
                    {
                        selectableCurrencyCodes.Add(exchangeRow.CurrencyCode);
                    }
                }
            }
            else if (areaName == "" && currencyCode != "")
            {
                selectableCurrencyCodes = new List<string>(currencyCodes);

                // The Currency row's child Exchange rows give the exchanges and, without
                // duplicates, the areas.
                Equity.ExchangeRow[] exchangeRows
                    = equity.Currency.FindByCode(currencyCode).GetExchangeRows();
                selectableAreaNames = new List<string>();
                selectableExchangeNames = new List<string>();
                foreach (Equity.ExchangeRow exchangeRow in exchangeRows)
                {
                    selectableExchangeNames.Add(exchangeRow.Name);
                    if (!selectableAreaNames.Contains(exchangeRow.AreaRow.Name))
                    {
                        selectableAreaNames.Add(exchangeRow.AreaRow.Name);
                    }
                }
            }
            else if (areaName != "" && currencyCode != "")
            {
                selectableAreaNames = new List<string>(areaNames_areaCodes.Keys);
                selectableCurrencyCodes = new List<string>(currencyCodes);

                selectableExchangeNames = new List<string>();
                foreach (Equity.ExchangeRow exchangeRow in equity.Exchange)
                {
                    // Keeps an exchange only when both its area name and its currency code equal
                    // the chosen ones.
                    if (!(exchangeRow.AreaRow.Name != areaName || exchangeRow.CurrencyCode != currencyCode))
                    {
                        selectableExchangeNames.Add(exchangeRow.Name);
                    }
                }
            }
            else
            {
                throw new Exception();
            }

            // All three lists are sorted before refilling, since the filtered lists are built in
            // row order.
            selectableAreaNames.Sort();
            selectableCurrencyCodes.Sort();
            selectableExchangeNames.Sort();

            this.comboBoxEdit_AreaName.Properties.Items.AddRange(selectableAreaNames.ToArray());
            this.comboBoxEdit_CurrencyCode.Properties.Items.AddRange(selectableCurrencyCodes.ToArray());
            this.comboBoxEdit_ExchangeName.Properties.Items.AddRange(selectableExchangeNames.ToArray());

            // When the saved exchange is missing from the new list, or none was chosen, its
            // selection is cleared.
            if (!selectableExchangeNames.Contains(exchangeName))
            {
                this.comboBoxEdit_ExchangeName.SelectedIndex = -1;
            }
        }
        // Rules the events occurring _after_ the drop-down menu is closed.
        private void comboBoxEdit_ExchangeName_SelectedValueChanged(object sender, EventArgs e)
        {
            // With an exchange chosen, the currency and area combos get that exchange's currency
            // and area added to their items, selected and locked read-only. Their handlers are
            // detached first so that these assignments do not run the recompute, which clears item
            // lists. When the exchange is cleared, the locks are lifted, the selections set to
            // null, the full lists appended to the existing items and the handlers attached again.
            string exchangeName = (string)this.comboBoxEdit_ExchangeName.SelectedItem;
            if (!string.IsNullOrEmpty(exchangeName))
            {
                string exchangeCode = exchangeNames_exchangeCodes[exchangeName];
                Equity.ExchangeRow exchangeRow = this.equity.Exchange.FindByCode(exchangeCode);
                string currencyCode = exchangeRow.CurrencyCode;
                string areaName = exchangeRow.AreaRow.Name;

                // Detached before SelectedItem is set so that this change does not trigger the
                // area and currency recompute.
                comboBoxEdit_CurrencyCode.SelectedValueChanged -= this.currencyCode_SelectedValueChanged;
                comboBoxEdit_CurrencyCode.Properties.Items.AddRange(new string[] { currencyCode });
                comboBoxEdit_CurrencyCode.SelectedItem = currencyCode;
                comboBoxEdit_CurrencyCode.Properties.ReadOnly = true;

                comboBoxEdit_AreaName.SelectedValueChanged -= this.areaName_SelectedValueChanged;
                comboBoxEdit_AreaName.Properties.Items.AddRange(new string[] { areaName });
                comboBoxEdit_AreaName.SelectedItem = areaName;
                comboBoxEdit_AreaName.Properties.ReadOnly = true;
            }
            else
            {
                // The selection is set to null before the handler is attached again, so clearing
                // it does not start a recompute.
                comboBoxEdit_CurrencyCode.Properties.ReadOnly = false;
                comboBoxEdit_CurrencyCode.SelectedItem = null;
                comboBoxEdit_CurrencyCode.Properties.Items.AddRange(currencyCodes);
                comboBoxEdit_CurrencyCode.SelectedValueChanged += this.currencyCode_SelectedValueChanged;

                comboBoxEdit_AreaName.Properties.ReadOnly = false;
                comboBoxEdit_AreaName.SelectedItem = null;
                comboBoxEdit_AreaName.Properties.Items.AddRange(areaNames_areaCodes.Keys);
                comboBoxEdit_AreaName.SelectedValueChanged += this.areaName_SelectedValueChanged;

                // The exchange list is refilled with every exchange name so that any exchange can
                // be picked again.
                comboBoxEdit_ExchangeName.Properties.Items.AddRange(exchangeNames_exchangeCodes.Keys);
            }
        }

        /// <summary>
        /// Binds the results grid when it loads; the field names come from the same constants as
        /// the table columns, whereas the history grid's columns have their field names set in
        /// InitializeComponent.
        /// </summary>
        private void gridControl_Results_Load(object sender, EventArgs e)
        {
            this.gridControl_Results.DataSource = this.dataTable_Results;
            this.gridColumn_ReutersCode.FieldName = this.dataColumnName_ReutersCode;
            this.gridColumn_Name.FieldName = this.dataColumnName_Name;
            this.gridColumn_Isin.FieldName = this.dataColumnName_Isin;
            this.gridColumn_ExchangeCode.FieldName = this.dataColumnName_ExchangeCode;
            this.gridColumn_CurrencyCode.FieldName = this.dataColumnName_CurrencyCode;
            this.gridColumn_AreaCode.FieldName = this.dataColumnName_AreaCode;
        }
        private void gridControl_History_Load(object sender, EventArgs e)
        {
            // The history grid's sort on the timestamp column, set in InitializeComponent, shows
            // the latest pick first.
            gridControl_History.DataSource = this.dataTable_History;
        }

        /// <summary>
        /// Works for both result rows and history rows because both tables use the same column
        /// names. The string casts hold because every column disallows DBNull.
        /// </summary>
        private void setFormResults(DataRow selectedResultDataRow)
        {
            this.ReutersCode = (string)selectedResultDataRow[this.dataColumnName_ReutersCode];
            this.name = (string)selectedResultDataRow[this.dataColumnName_Name];
            this.isin = (string)selectedResultDataRow[this.dataColumnName_Isin];
            this.exchangeCode = (string)selectedResultDataRow[this.dataColumnName_ExchangeCode];
            this.currencyCode = (string)selectedResultDataRow[this.dataColumnName_CurrencyCode];
            this.areaCode = (string)selectedResultDataRow[this.dataColumnName_AreaCode];
        }

        /// <summary>
        /// Like the results Select, except that the timestamp is set on the chosen history row
        /// itself and the read-only attribute is cleared without first checking it; the file is
        /// then rewritten and the form closed.
        /// </summary>
        private void simpleButton_SelectFromHistory_Click(object sender, EventArgs e)
        {
            DataRow selectedRow = this.gridView_History.GetDataRow(this.gridView_History.FocusedRowHandle);
            if (selectedRow != null)
            {
                string reutersCode = (string)selectedRow[dataColumnName_ReutersCode];
                this.setFormResults(selectedRow);
            }
            else
            {
                MessageBox.Show("No Underlying chosen in the History grid.");
                return;
            }
            selectedRow[this.dataColumn_History_DateTimeStamp] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            FileInfo xmlFileInfo_History = new System.IO.FileInfo(this.fullName_History_Underlying);
            xmlFileInfo_History.IsReadOnly = false;
            this.dataTable_History.WriteXml(this.fullName_History_Underlying);

            this.Close();
        }

        private void simpleButton_CancelInHistory_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// If a pick exists, it is cleared when the results table is empty, and otherwise replaced
        /// by the focused result row. The history is then emptied, the empty table is written to
        /// the file, and both history buttons are disabled until a later run loads rows again.
        /// </summary>
        private void simpleButton_ClearHistory_Click(object sender, EventArgs e)
        {
            if (this.ReutersCode != null)
            {
                if (dataTable_Results.Rows.Count == 0)
                {
                    this.ReutersCode = null;
                    this.name = null;
                    this.isin = null;
                    this.exchangeCode = null;
                    this.currencyCode = null;
                    this.areaCode = null;
                }
                else
                {
                    DataRow selectedDataRow = this.gridView_Results.GetDataRow(this.gridView_Results.FocusedRowHandle);
                    this.setFormResults(selectedDataRow);
                }
            }

            this.dataTable_History.Rows.Clear();
            this.dataTable_History.WriteXml(this.fullName_History_Underlying);

            this.simpleButton_SelectFromHistory.Enabled = false;
            this.simpleButton_ClearHistory.Enabled = false;
        }

        /// <summary>
        /// Standard dispose: components are released only on an explicit dispose and only when the
        /// container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and captions, and attaches the click, key, load
        /// and selection handlers used above. The results Select and both history buttons start
        /// disabled. Both grids are read-only with filtering, grouping and column moving turned
        /// off. The history grid sorts descending on the DateTimeStamp column, which has no
        /// VisibleIndex and so is not displayed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectEquityForm));
            this.labelControl_ReutersCode = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ReutersCode = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_FindByReutersCode = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_FindByReutersCode = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_SearchByISIN = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Isin = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_SearchByIsin = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Isin = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_SearchByName = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_CurrencyCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_AreaName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ExchangeName = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_SearchByName = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_CurrencyCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_ExchangeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_AreaName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Name = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Results = new DevExpress.XtraGrid.GridControl();
            this.gridView_Results = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ReutersCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Isin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ExchangeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CurrencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_AreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Select = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_History = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_ClearHistory = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_CancelInHistory = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SelectFromHistory = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_History = new DevExpress.XtraGrid.GridControl();
            this.gridView_History = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_History_ReutersCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_History_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_History_Isin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_History_ExchangeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_History_CurrencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_History_AreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_History_DateTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ReutersCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_FindByReutersCode)).BeginInit();
            this.groupControl_FindByReutersCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_SearchByISIN)).BeginInit();
            this.groupControl_SearchByISIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Isin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_SearchByName)).BeginInit();
            this.groupControl_SearchByName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CurrencyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ExchangeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AreaName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Results)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Results)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_History)).BeginInit();
            this.groupControl_History.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_History)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_History)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_ReutersCode
            // 
            this.labelControl_ReutersCode.Location = new System.Drawing.Point(12, 35);
            this.labelControl_ReutersCode.Name = "labelControl_ReutersCode";
            this.labelControl_ReutersCode.Size = new System.Drawing.Size(22, 13);
            this.labelControl_ReutersCode.TabIndex = 0;
            this.labelControl_ReutersCode.Text = "RIC:";
            // 
            // textEdit_ReutersCode
            // 
            this.textEdit_ReutersCode.Location = new System.Drawing.Point(47, 32);
            this.textEdit_ReutersCode.Name = "textEdit_ReutersCode";
            this.textEdit_ReutersCode.Size = new System.Drawing.Size(92, 20);
            this.textEdit_ReutersCode.TabIndex = 1;
            this.textEdit_ReutersCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_ReutersCode_KeyDown);
            // 
            // simpleButton_FindByReutersCode
            // 
            this.simpleButton_FindByReutersCode.Location = new System.Drawing.Point(145, 32);
            this.simpleButton_FindByReutersCode.Name = "simpleButton_FindByReutersCode";
            this.simpleButton_FindByReutersCode.Size = new System.Drawing.Size(63, 20);
            this.simpleButton_FindByReutersCode.TabIndex = 3;
            this.simpleButton_FindByReutersCode.Text = "Find";
            this.simpleButton_FindByReutersCode.Click += new System.EventHandler(this.simpleButton_FindByReutersCode_Click);
            // 
            // groupControl_FindByReutersCode
            // 
            this.groupControl_FindByReutersCode.Controls.Add(this.labelControl_ReutersCode);
            this.groupControl_FindByReutersCode.Controls.Add(this.simpleButton_FindByReutersCode);
            this.groupControl_FindByReutersCode.Controls.Add(this.textEdit_ReutersCode);
            this.groupControl_FindByReutersCode.Location = new System.Drawing.Point(12, 12);
            this.groupControl_FindByReutersCode.Name = "groupControl_FindByReutersCode";
            this.groupControl_FindByReutersCode.Size = new System.Drawing.Size(220, 63);
            this.groupControl_FindByReutersCode.TabIndex = 4;
            this.groupControl_FindByReutersCode.Text = "Find by Reuters Code";
            // 
            // groupControl_SearchByISIN
            // 
            this.groupControl_SearchByISIN.Controls.Add(this.labelControl_Isin);
            this.groupControl_SearchByISIN.Controls.Add(this.simpleButton_SearchByIsin);
            this.groupControl_SearchByISIN.Controls.Add(this.textEdit_Isin);
            this.groupControl_SearchByISIN.Location = new System.Drawing.Point(12, 81);
            this.groupControl_SearchByISIN.Name = "groupControl_SearchByISIN";
            this.groupControl_SearchByISIN.Size = new System.Drawing.Size(220, 63);
            this.groupControl_SearchByISIN.TabIndex = 5;
            this.groupControl_SearchByISIN.Text = "Search by ISIN";
            // 
            // labelControl_Isin
            // 
            this.labelControl_Isin.Location = new System.Drawing.Point(12, 35);
            this.labelControl_Isin.Name = "labelControl_Isin";
            this.labelControl_Isin.Size = new System.Drawing.Size(25, 13);
            this.labelControl_Isin.TabIndex = 0;
            this.labelControl_Isin.Text = "ISIN:";
            // 
            // simpleButton_SearchByIsin
            // 
            this.simpleButton_SearchByIsin.Location = new System.Drawing.Point(145, 32);
            this.simpleButton_SearchByIsin.Name = "simpleButton_SearchByIsin";
            this.simpleButton_SearchByIsin.Size = new System.Drawing.Size(63, 20);
            this.simpleButton_SearchByIsin.TabIndex = 3;
            this.simpleButton_SearchByIsin.Text = "Search";
            this.simpleButton_SearchByIsin.Click += new System.EventHandler(this.simpleButton_SearchByIsin_Click);
            // 
            // textEdit_Isin
            // 
            this.textEdit_Isin.Location = new System.Drawing.Point(47, 32);
            this.textEdit_Isin.Name = "textEdit_Isin";
            this.textEdit_Isin.Size = new System.Drawing.Size(92, 20);
            this.textEdit_Isin.TabIndex = 1;
            this.textEdit_Isin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_Isin_KeyDown);
            // 
            // groupControl_SearchByName
            // 
            this.groupControl_SearchByName.Controls.Add(this.labelControl_CurrencyCode);
            this.groupControl_SearchByName.Controls.Add(this.labelControl_AreaName);
            this.groupControl_SearchByName.Controls.Add(this.labelControl_ExchangeName);
            this.groupControl_SearchByName.Controls.Add(this.simpleButton_SearchByName);
            this.groupControl_SearchByName.Controls.Add(this.comboBoxEdit_CurrencyCode);
            this.groupControl_SearchByName.Controls.Add(this.comboBoxEdit_ExchangeName);
            this.groupControl_SearchByName.Controls.Add(this.comboBoxEdit_AreaName);
            this.groupControl_SearchByName.Controls.Add(this.labelControl_Name);
            this.groupControl_SearchByName.Controls.Add(this.textEdit_Name);
            this.groupControl_SearchByName.Location = new System.Drawing.Point(244, 12);
            this.groupControl_SearchByName.Name = "groupControl_SearchByName";
            this.groupControl_SearchByName.Size = new System.Drawing.Size(348, 132);
            this.groupControl_SearchByName.TabIndex = 6;
            this.groupControl_SearchByName.Text = "Search by Name";
            // 
            // labelControl_CurrencyCode
            // 
            this.labelControl_CurrencyCode.Location = new System.Drawing.Point(12, 81);
            this.labelControl_CurrencyCode.Name = "labelControl_CurrencyCode";
            this.labelControl_CurrencyCode.Size = new System.Drawing.Size(48, 13);
            this.labelControl_CurrencyCode.TabIndex = 4;
            this.labelControl_CurrencyCode.Text = "Currency:";
            // 
            // labelControl_AreaName
            // 
            this.labelControl_AreaName.Location = new System.Drawing.Point(12, 55);
            this.labelControl_AreaName.Name = "labelControl_AreaName";
            this.labelControl_AreaName.Size = new System.Drawing.Size(27, 13);
            this.labelControl_AreaName.TabIndex = 2;
            this.labelControl_AreaName.Text = "Area:";
            // 
            // labelControl_ExchangeName
            // 
            this.labelControl_ExchangeName.Location = new System.Drawing.Point(12, 107);
            this.labelControl_ExchangeName.Name = "labelControl_ExchangeName";
            this.labelControl_ExchangeName.Size = new System.Drawing.Size(51, 13);
            this.labelControl_ExchangeName.TabIndex = 6;
            this.labelControl_ExchangeName.Text = "Exchange:";
            // 
            // simpleButton_SearchByName
            // 
            this.simpleButton_SearchByName.Location = new System.Drawing.Point(273, 104);
            this.simpleButton_SearchByName.Name = "simpleButton_SearchByName";
            this.simpleButton_SearchByName.Size = new System.Drawing.Size(63, 20);
            this.simpleButton_SearchByName.TabIndex = 8;
            this.simpleButton_SearchByName.Text = "Search";
            this.simpleButton_SearchByName.Click += new System.EventHandler(this.simpleButton_SearchByName_Click);
            // 
            // comboBoxEdit_CurrencyCode
            // 
            this.comboBoxEdit_CurrencyCode.Location = new System.Drawing.Point(215, 78);
            this.comboBoxEdit_CurrencyCode.Name = "comboBoxEdit_CurrencyCode";
            this.comboBoxEdit_CurrencyCode.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit_CurrencyCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_CurrencyCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CurrencyCode.Size = new System.Drawing.Size(52, 20);
            this.comboBoxEdit_CurrencyCode.TabIndex = 5;
            this.comboBoxEdit_CurrencyCode.SelectedValueChanged += new System.EventHandler(this.currencyCode_SelectedValueChanged);
            // 
            // comboBoxEdit_ExchangeName
            // 
            this.comboBoxEdit_ExchangeName.Location = new System.Drawing.Point(69, 104);
            this.comboBoxEdit_ExchangeName.Name = "comboBoxEdit_ExchangeName";
            this.comboBoxEdit_ExchangeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ExchangeName.Size = new System.Drawing.Size(198, 20);
            this.comboBoxEdit_ExchangeName.TabIndex = 7;
            this.comboBoxEdit_ExchangeName.SelectedValueChanged += new System.EventHandler(this.comboBoxEdit_ExchangeName_SelectedValueChanged);
            // 
            // comboBoxEdit_AreaName
            // 
            this.comboBoxEdit_AreaName.Location = new System.Drawing.Point(69, 52);
            this.comboBoxEdit_AreaName.Name = "comboBoxEdit_AreaName";
            this.comboBoxEdit_AreaName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_AreaName.Size = new System.Drawing.Size(198, 20);
            this.comboBoxEdit_AreaName.TabIndex = 3;
            this.comboBoxEdit_AreaName.SelectedValueChanged += new System.EventHandler(this.areaName_SelectedValueChanged);
            // 
            // labelControl_Name
            // 
            this.labelControl_Name.Location = new System.Drawing.Point(12, 29);
            this.labelControl_Name.Name = "labelControl_Name";
            this.labelControl_Name.Size = new System.Drawing.Size(31, 13);
            this.labelControl_Name.TabIndex = 0;
            this.labelControl_Name.Text = "Name:";
            // 
            // textEdit_Name
            // 
            this.textEdit_Name.Location = new System.Drawing.Point(69, 26);
            this.textEdit_Name.Name = "textEdit_Name";
            this.textEdit_Name.Size = new System.Drawing.Size(198, 20);
            this.textEdit_Name.TabIndex = 1;
            this.textEdit_Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_Name_KeyDown);
            // 
            // gridControl_Results
            // 
            this.gridControl_Results.Location = new System.Drawing.Point(12, 157);
            this.gridControl_Results.MainView = this.gridView_Results;
            this.gridControl_Results.Name = "gridControl_Results";
            this.gridControl_Results.Size = new System.Drawing.Size(580, 327);
            this.gridControl_Results.TabIndex = 7;
            this.gridControl_Results.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Results});
            this.gridControl_Results.Load += new System.EventHandler(this.gridControl_Results_Load);
            // 
            // gridView_Results
            // 
            this.gridView_Results.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ReutersCode,
            this.gridColumn_Name,
            this.gridColumn_Isin,
            this.gridColumn_ExchangeCode,
            this.gridColumn_CurrencyCode,
            this.gridColumn_AreaCode});
            this.gridView_Results.GridControl = this.gridControl_Results;
            this.gridView_Results.Name = "gridView_Results";
            this.gridView_Results.OptionsBehavior.Editable = false;
            this.gridView_Results.OptionsBehavior.ReadOnly = true;
            this.gridView_Results.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_Results.OptionsCustomization.AllowFilter = false;
            this.gridView_Results.OptionsCustomization.AllowGroup = false;
            this.gridView_Results.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_Results.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_ReutersCode
            // 
            this.gridColumn_ReutersCode.Caption = "RIC";
            this.gridColumn_ReutersCode.Name = "gridColumn_ReutersCode";
            this.gridColumn_ReutersCode.Visible = true;
            this.gridColumn_ReutersCode.VisibleIndex = 0;
            this.gridColumn_ReutersCode.Width = 80;
            // 
            // gridColumn_Name
            // 
            this.gridColumn_Name.Caption = "Name";
            this.gridColumn_Name.Name = "gridColumn_Name";
            this.gridColumn_Name.Visible = true;
            this.gridColumn_Name.VisibleIndex = 1;
            this.gridColumn_Name.Width = 200;
            // 
            // gridColumn_Isin
            // 
            this.gridColumn_Isin.Caption = "ISIN";
            this.gridColumn_Isin.Name = "gridColumn_Isin";
            this.gridColumn_Isin.Visible = true;
            this.gridColumn_Isin.VisibleIndex = 2;
            this.gridColumn_Isin.Width = 100;
            // 
            // gridColumn_ExchangeCode
            // 
            this.gridColumn_ExchangeCode.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ExchangeCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ExchangeCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ExchangeCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ExchangeCode.Caption = "Xch.";
            this.gridColumn_ExchangeCode.Name = "gridColumn_ExchangeCode";
            this.gridColumn_ExchangeCode.Visible = true;
            this.gridColumn_ExchangeCode.VisibleIndex = 3;
            this.gridColumn_ExchangeCode.Width = 54;
            // 
            // gridColumn_CurrencyCode
            // 
            this.gridColumn_CurrencyCode.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CurrencyCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CurrencyCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CurrencyCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CurrencyCode.Caption = "Cur.";
            this.gridColumn_CurrencyCode.Name = "gridColumn_CurrencyCode";
            this.gridColumn_CurrencyCode.Visible = true;
            this.gridColumn_CurrencyCode.VisibleIndex = 4;
            this.gridColumn_CurrencyCode.Width = 54;
            // 
            // gridColumn_AreaCode
            // 
            this.gridColumn_AreaCode.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_AreaCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_AreaCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_AreaCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_AreaCode.Caption = "Area";
            this.gridColumn_AreaCode.Name = "gridColumn_AreaCode";
            this.gridColumn_AreaCode.Visible = true;
            this.gridColumn_AreaCode.VisibleIndex = 5;
            this.gridColumn_AreaCode.Width = 54;
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new System.Drawing.Point(529, 498);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(63, 23);
            this.simpleButton_Cancel.TabIndex = 9;
            this.simpleButton_Cancel.Text = "Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // simpleButton_Select
            // 
            this.simpleButton_Select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_Select.Enabled = false;
            this.simpleButton_Select.Location = new System.Drawing.Point(460, 498);
            this.simpleButton_Select.Name = "simpleButton_Select";
            this.simpleButton_Select.Size = new System.Drawing.Size(63, 23);
            this.simpleButton_Select.TabIndex = 8;
            this.simpleButton_Select.Text = "Select";
            this.simpleButton_Select.Click += new System.EventHandler(this.simpleButton_Select_Click);
            // 
            // groupControl_History
            // 
            this.groupControl_History.Controls.Add(this.simpleButton_ClearHistory);
            this.groupControl_History.Controls.Add(this.simpleButton_CancelInHistory);
            this.groupControl_History.Controls.Add(this.simpleButton_SelectFromHistory);
            this.groupControl_History.Controls.Add(this.gridControl_History);
            this.groupControl_History.Location = new System.Drawing.Point(603, 12);
            this.groupControl_History.Name = "groupControl_History";
            this.groupControl_History.Size = new System.Drawing.Size(593, 517);
            this.groupControl_History.TabIndex = 9;
            this.groupControl_History.Text = "Select from the history";
            // 
            // simpleButton_ClearHistory
            // 
            this.simpleButton_ClearHistory.Enabled = false;
            this.simpleButton_ClearHistory.Location = new System.Drawing.Point(6, 486);
            this.simpleButton_ClearHistory.Name = "simpleButton_ClearHistory";
            this.simpleButton_ClearHistory.Size = new System.Drawing.Size(88, 23);
            this.simpleButton_ClearHistory.TabIndex = 11;
            this.simpleButton_ClearHistory.Text = "Clear history";
            this.simpleButton_ClearHistory.Click += new System.EventHandler(this.simpleButton_ClearHistory_Click);
            // 
            // simpleButton_CancelInHistory
            // 
            this.simpleButton_CancelInHistory.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_CancelInHistory.Location = new System.Drawing.Point(523, 486);
            this.simpleButton_CancelInHistory.Name = "simpleButton_CancelInHistory";
            this.simpleButton_CancelInHistory.Size = new System.Drawing.Size(63, 23);
            this.simpleButton_CancelInHistory.TabIndex = 10;
            this.simpleButton_CancelInHistory.Text = "Cancel";
            this.simpleButton_CancelInHistory.Click += new System.EventHandler(this.simpleButton_CancelInHistory_Click);
            // 
            // simpleButton_SelectFromHistory
            // 
            this.simpleButton_SelectFromHistory.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_SelectFromHistory.Enabled = false;
            this.simpleButton_SelectFromHistory.Location = new System.Drawing.Point(454, 486);
            this.simpleButton_SelectFromHistory.Name = "simpleButton_SelectFromHistory";
            this.simpleButton_SelectFromHistory.Size = new System.Drawing.Size(63, 23);
            this.simpleButton_SelectFromHistory.TabIndex = 10;
            this.simpleButton_SelectFromHistory.Text = "Select";
            this.simpleButton_SelectFromHistory.Click += new System.EventHandler(this.simpleButton_SelectFromHistory_Click);
            // 
            // gridControl_History
            // 
            this.gridControl_History.Location = new System.Drawing.Point(6, 25);
            this.gridControl_History.MainView = this.gridView_History;
            this.gridControl_History.Name = "gridControl_History";
            this.gridControl_History.Size = new System.Drawing.Size(580, 447);
            this.gridControl_History.TabIndex = 10;
            this.gridControl_History.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_History});
            this.gridControl_History.Load += new System.EventHandler(this.gridControl_History_Load);
            // 
            // gridView_History
            // 
            this.gridView_History.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_History_ReutersCode,
            this.gridColumn_History_Name,
            this.gridColumn_History_Isin,
            this.gridColumn_History_ExchangeCode,
            this.gridColumn_History_CurrencyCode,
            this.gridColumn_History_AreaCode,
            this.gridColumn_History_DateTimeStamp});
            this.gridView_History.GridControl = this.gridControl_History;
            this.gridView_History.Name = "gridView_History";
            this.gridView_History.OptionsBehavior.Editable = false;
            this.gridView_History.OptionsBehavior.ReadOnly = true;
            this.gridView_History.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_History.OptionsCustomization.AllowFilter = false;
            this.gridView_History.OptionsCustomization.AllowGroup = false;
            this.gridView_History.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_History.OptionsView.ShowGroupPanel = false;
            this.gridView_History.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_History_DateTimeStamp, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn_History_ReutersCode
            // 
            this.gridColumn_History_ReutersCode.Caption = "RIC";
            this.gridColumn_History_ReutersCode.FieldName = "ReutersCode";
            this.gridColumn_History_ReutersCode.Name = "gridColumn_History_ReutersCode";
            this.gridColumn_History_ReutersCode.Visible = true;
            this.gridColumn_History_ReutersCode.VisibleIndex = 0;
            this.gridColumn_History_ReutersCode.Width = 80;
            // 
            // gridColumn_History_Name
            // 
            this.gridColumn_History_Name.Caption = "Name";
            this.gridColumn_History_Name.FieldName = "Name";
            this.gridColumn_History_Name.Name = "gridColumn_History_Name";
            this.gridColumn_History_Name.Visible = true;
            this.gridColumn_History_Name.VisibleIndex = 1;
            this.gridColumn_History_Name.Width = 200;
            // 
            // gridColumn_History_Isin
            // 
            this.gridColumn_History_Isin.Caption = "ISIN";
            this.gridColumn_History_Isin.FieldName = "Isin";
            this.gridColumn_History_Isin.Name = "gridColumn_History_Isin";
            this.gridColumn_History_Isin.Visible = true;
            this.gridColumn_History_Isin.VisibleIndex = 2;
            this.gridColumn_History_Isin.Width = 100;
            // 
            // gridColumn_History_ExchangeCode
            // 
            this.gridColumn_History_ExchangeCode.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_History_ExchangeCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_History_ExchangeCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_History_ExchangeCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_History_ExchangeCode.Caption = "Xch.";
            this.gridColumn_History_ExchangeCode.FieldName = "ExchangeCode";
            this.gridColumn_History_ExchangeCode.Name = "gridColumn_History_ExchangeCode";
            this.gridColumn_History_ExchangeCode.Visible = true;
            this.gridColumn_History_ExchangeCode.VisibleIndex = 3;
            this.gridColumn_History_ExchangeCode.Width = 54;
            // 
            // gridColumn_History_CurrencyCode
            // 
            this.gridColumn_History_CurrencyCode.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_History_CurrencyCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_History_CurrencyCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_History_CurrencyCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_History_CurrencyCode.Caption = "Cur.";
            this.gridColumn_History_CurrencyCode.FieldName = "CurrencyCode";
            this.gridColumn_History_CurrencyCode.Name = "gridColumn_History_CurrencyCode";
            this.gridColumn_History_CurrencyCode.Visible = true;
            this.gridColumn_History_CurrencyCode.VisibleIndex = 4;
            this.gridColumn_History_CurrencyCode.Width = 54;
            // 
            // gridColumn_History_AreaCode
            // 
            this.gridColumn_History_AreaCode.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_History_AreaCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_History_AreaCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_History_AreaCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_History_AreaCode.Caption = "Area";
            this.gridColumn_History_AreaCode.FieldName = "AreaCode";
            this.gridColumn_History_AreaCode.Name = "gridColumn_History_AreaCode";
            this.gridColumn_History_AreaCode.Visible = true;
            this.gridColumn_History_AreaCode.VisibleIndex = 5;
            this.gridColumn_History_AreaCode.Width = 54;
            // 
            // gridColumn_History_DateTimeStamp
            // 
            this.gridColumn_History_DateTimeStamp.Caption = "gridColumn1";
            this.gridColumn_History_DateTimeStamp.FieldName = "DateTimeStamp";
            this.gridColumn_History_DateTimeStamp.Name = "gridColumn_History_DateTimeStamp";
            this.gridColumn_History_DateTimeStamp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_History_DateTimeStamp.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // SelectEquityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 538);
            this.Controls.Add(this.groupControl_History);
            this.Controls.Add(this.simpleButton_Select);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.gridControl_Results);
            this.Controls.Add(this.groupControl_SearchByName);
            this.Controls.Add(this.groupControl_SearchByISIN);
            this.Controls.Add(this.groupControl_FindByReutersCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectEquityForm";
            this.Text = "Select Share...";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ReutersCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_FindByReutersCode)).EndInit();
            this.groupControl_FindByReutersCode.ResumeLayout(false);
            this.groupControl_FindByReutersCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_SearchByISIN)).EndInit();
            this.groupControl_SearchByISIN.ResumeLayout(false);
            this.groupControl_SearchByISIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Isin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_SearchByName)).EndInit();
            this.groupControl_SearchByName.ResumeLayout(false);
            this.groupControl_SearchByName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CurrencyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ExchangeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AreaName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Results)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Results)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_History)).EndInit();
            this.groupControl_History.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_History)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_History)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
