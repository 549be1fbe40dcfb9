/*
 * Lists the recipient rows of a trader activity data set in a multi-select list and narrows them
 * as text is typed in the filter box. Init must be called before the dialog is shown. It sorts the
 * rows once into recipientRows, and every filter change rebuilds the list from that list. Each
 * list item keeps its row in Tag. Pressing OK, pressing Enter or double-clicking a row turns the
 * selected items back into rows in SelectedRows. Cancel leaves SelectedRows as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Dialog that searches the recipients of the trader activity data set (bank code, type,
	/// name) with a text filter; the rows selected when OK is pressed are in SelectedRows.
	/// </summary>
	public class SearchParty : Form
	{
		private readonly TextBox filterTextBox = new TextBox();
		private readonly ListView recipientListView = new ListView();
		private readonly Button okButton = new Button();
		private readonly Button cancelButton = new Button();
		/// <summary>
		/// Starts empty, so if the filter changes before Init runs, the list simply stays empty.
		/// </summary>
		private List<RecipientRow> recipientRows = new List<RecipientRow>();

		/// <summary>
		/// Never null. It is an empty array until OK is clicked, so callers can loop over it
		/// without a check.
		/// </summary>
		public RecipientRow[] SelectedRows { get; private set; } = new RecipientRow[0];

		public SearchParty()
		{
			Text = "Search Party";
			ClientSize = new Size(520, 400);
			StartPosition = FormStartPosition.CenterParent;

			filterTextBox.Location = new Point(10, 10);
			filterTextBox.Size = new Size(500, 20);
			filterTextBox.TextChanged += (sender, e) => fillList();

			recipientListView.Location = new Point(10, 40);
			recipientListView.Size = new Size(500, 310);
			recipientListView.View = View.Details;
			recipientListView.FullRowSelect = true;
			recipientListView.MultiSelect = true;
			recipientListView.Columns.Add("Bank", 120);
			recipientListView.Columns.Add("Type", 50);
			recipientListView.Columns.Add("Name", 300);
			// Double-clicking goes through the OK button, so SelectedRows is filled and the dialog
			// ends with OK.
			recipientListView.DoubleClick += (sender, e) => okButton.PerformClick();

			okButton.Text = "OK";
			okButton.Location = new Point(350, 360);
			okButton.DialogResult = DialogResult.OK;
			// Casts each item's Tag back to its row. With nothing selected, the result is an empty
			// array.
			okButton.Click += (sender, e) => SelectedRows = recipientListView.SelectedItems.Cast<ListViewItem>().Select(i => (RecipientRow)i.Tag).ToArray();

			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(435, 360);
			cancelButton.DialogResult = DialogResult.Cancel;

			// Enter in the filter box accepts the current selection, and Esc cancels.
			AcceptButton = okButton;
			CancelButton = cancelButton;
			Controls.AddRange(new Control[] { filterTextBox, recipientListView, okButton, cancelButton });
		}

		/// <summary>Loads the recipients of the given data set, ordered by bank and name.</summary>
		public void Init(TraderActivity_EQ traderActivity_EQ)
		{
			// Sorting once here keeps the filtered list in bank-then-name order. For example, rows
			// (B, Zed), (A, Max) and (A, Ann) show as A Ann, A Max, B Zed.
			recipientRows = traderActivity_EQ.Recipient.Rows.Cast<RecipientRow>()
				.OrderBy(r => r.BankCode).ThenBy(r => r.Name).ToList();
			fillList();
		}

		private void fillList()
		{
			// Trimming makes a filter of only spaces count as empty, which shows every row.
			string filter = filterTextBox.Text.Trim();
			recipientListView.BeginUpdate();
			recipientListView.Items.Clear();
			foreach (RecipientRow recipientRow in recipientRows)
			{
				// A row is kept when the filter is empty or appears, ignoring case, in the bank
				// code or in the name. The type code is not searched. For example, "ab" keeps a
				// row with bank "XAB1" or name "Abbot".
				if (filter.Length != 0
					&& recipientRow.BankCode.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0
					&& recipientRow.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0)
				{
					continue;
				}
				ListViewItem item = new ListViewItem(new[] { recipientRow.BankCode, recipientRow.RecipientTypeCode, recipientRow.Name });
				item.Tag = recipientRow;
				recipientListView.Items.Add(item);
			}
			recipientListView.EndUpdate();
		}
	}
}
