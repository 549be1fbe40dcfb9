/*
 * Two date editors and an OK button that validates before closing; the caller reads StartDate and
 * EndDate after a DialogResult of OK. Both properties go through dateOf, so an empty editor counts
 * as today.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The period of the trade history (History... of the main window); the dates are given in
    /// the "yyyy-MM-dd" form the server's GetHistory takes. An end before the start is refused.
    /// </summary>
    public class HistoryDatesForm : XtraForm
    {
        private DateEdit dateEdit_Start;
        private DateEdit dateEdit_End;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;

        public HistoryDatesForm()
        {
            DialogLayout.Dialog(this, "HistoryDatesForm", "Trade history: period", 300, 110);
            DialogLayout.Label(this, "labelControl_Start", "From:", 12, 15);
            dateEdit_Start = DialogLayout.Editor(this, new DateEdit(), "dateEdit_Start", 90, 12, 190);
            DialogLayout.Label(this, "labelControl_End", "To:", 12, 45);
            dateEdit_End = DialogLayout.Editor(this, new DateEdit(), "dateEdit_End", 90, 42, 190);
            simpleButton_OK = DialogLayout.Button(this, "simpleButton_OK", "OK", 94, 76);
            // OK has no DialogResult of its own: the handler sets it only after the check, so a
            // refused period keeps the dialog open.
            simpleButton_OK.Click += simpleButton_OK_Click;
            simpleButton_Cancel = DialogLayout.Button(this, "simpleButton_Cancel", "Cancel", 190, 76);
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
        }

        public string StartDate
        {
            // The invariant culture keeps the digits and separators independent of the user's
            // regional settings.
            get { return dateOf(dateEdit_Start).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
        }

        public string EndDate
        {
            get { return dateOf(dateEdit_End).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The period starts as the last seven days.
        /// </summary>
        public void Init()
        {
            // Without Init both editors stay empty and both properties give today.
            dateEdit_End.EditValue = DateTime.Today;
            dateEdit_Start.EditValue = DateTime.Today.AddDays(-7);
        }

        private static DateTime dateOf(DateEdit dateEdit)
        {
            // A cleared editor, which holds no DateTime value, counts as today, and the time of
            // day is dropped so only dates are compared.
            return dateEdit.EditValue is DateTime ? ((DateTime)dateEdit.EditValue).Date : DateTime.Today;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Equal dates pass and give a one-day period. A cleared end with a start in the future
            // is refused, because the end then counts as today.
            if (dateOf(dateEdit_End) < dateOf(dateEdit_Start))
            {
                XtraMessageBox.Show(this, "The end date must not be before the start date.", "Trade history", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
