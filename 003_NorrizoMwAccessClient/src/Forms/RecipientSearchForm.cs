/*
 * Filters the trader activity's recipients into an in-memory table bound to a read-only grid. The
 * table is refilled on every edit of the search box, and once in the constructor with an empty
 * text, so all recipients show at first. Each table row keeps the RecipientRow itself in a hidden
 * Row column, which OK hands back as SelectedRecipient.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// "Search recipients..." of the Parties tab: the recipients of every bank whose bank or
    /// recipient name contains the typed text; the chosen one fills the party.
    /// </summary>
    public class RecipientSearchForm : XtraForm
    {
        private readonly TraderActivity_EQ traderActivity_EQ;
        /// <summary>
        /// Rebuilt in place by Search and bound as the grid's data source; its columns are fixed in
        /// the constructor.
        /// </summary>
        private readonly DataTable resultTable = new DataTable("Recipient");
        private TextEdit textEdit_Search;
        private GridControl gridControl_Recipients;
        private GridView gridView_Recipients;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;

        public RecipientSearchForm(TraderActivity_EQ traderActivity_EQ)
        {
            this.traderActivity_EQ = traderActivity_EQ;
            resultTable.Columns.Add("BankCode", typeof(string));
            resultTable.Columns.Add("BankName", typeof(string));
            resultTable.Columns.Add("Type", typeof(string));
            resultTable.Columns.Add("Recipient", typeof(string));
            // Holds the typed recipient row so OK can return it without a second lookup.
            resultTable.Columns.Add("Row", typeof(object));

            DialogLayout.Dialog(this, "RecipientSearchForm", "Search recipients", 560, 400);
            DialogLayout.Label(this, "labelControl_Search", "Bank or recipient:", 12, 15);
            textEdit_Search = DialogLayout.Editor(this, new TextEdit(), "textEdit_Search", 130, 12, 418);
            textEdit_Search.EditValueChanged += (s, e) => Search(textEdit_Search.Text);
            gridControl_Recipients = DialogLayout.Grid(this, "gridControl_Recipients", 12, 42, 536, 310, out gridView_Recipients);
            simpleButton_OK = DialogLayout.Button(this, "simpleButton_OK", "OK", 362, 366);
            simpleButton_OK.Click += simpleButton_OK_Click;
            simpleButton_Cancel = DialogLayout.Button(this, "simpleButton_Cancel", "Cancel", 458, 366);
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Search("");
        }

        public TraderActivity_EQ.RecipientRow SelectedRecipient { get; private set; }

        public int ResultCount
        {
            get { return resultTable.Rows.Count; }
        }

        public void Search(string text)
        {
            // Null becomes empty and spaces are trimmed, so " ab " searches for "ab", and an empty
            // text matches every recipient.
            text = (text ?? "").Trim();
            resultTable.Rows.Clear();
            // Matching ignores case and treats missing names as empty, so a recipient without a
            // bank row matches only by its own name. Results are ordered by bank name, with those
            // without a bank first, then by recipient name.
            foreach (TraderActivity_EQ.RecipientRow recipientRow in traderActivity_EQ.Recipient
                .Where(r => text.Length == 0
                    || (r.Name ?? "").IndexOf(text, StringComparison.InvariantCultureIgnoreCase) >= 0
                    || (r.BankRow?.Name ?? "").IndexOf(text, StringComparison.InvariantCultureIgnoreCase) >= 0
                    || (r.BankRow?.Code ?? "").IndexOf(text, StringComparison.InvariantCultureIgnoreCase) >= 0)
                .OrderBy(r => r.BankRow?.Name).ThenBy(r => r.Name))
            {
                resultTable.Rows.Add(recipientRow.BankRow?.Code, recipientRow.BankRow?.Name, recipientRow.RecipientTypeCode, recipientRow.Name, recipientRow);
            }
            // The grid is bound to the same table after each fill, and the Row column is hidden
            // again each time once the grid has made its columns.
            gridControl_Recipients.DataSource = resultTable;
            if (gridView_Recipients.Columns.Count > 0 && gridView_Recipients.Columns["Row"] != null)
                gridView_Recipients.Columns["Row"].Visible = false;
        }

        public void Select(int rowIndex)
        {
            // The index is used as the grid's focused row handle.
            gridView_Recipients.FocusedRowHandle = rowIndex;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            DataRow dataRow = gridView_Recipients.GetFocusedDataRow();
            // With no focused row, as after a search without hits, the dialog stays open after the
            // warning.
            if (dataRow == null)
            {
                XtraMessageBox.Show(this, "Choose a recipient.", "Search recipients", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SelectedRecipient = (TraderActivity_EQ.RecipientRow)dataRow["Row"];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
