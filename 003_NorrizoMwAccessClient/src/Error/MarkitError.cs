/*
 * Modal error dialog that shows an exception's message and full text and lets the user add a
 * comment. Both are mailed through BugReporter when an SMTP server is configured. Show logs the
 * exception before opening the dialog, while Write only logs a message.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The client's error dialog: the error's message, its details, and a report sent to the
    /// support by mail (BugReporter) with the user's comment. Write only logs.
    /// </summary>
    public class MarkitError : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Exception exception;
        private LabelControl labelControl_Message;
        private MemoEdit memoEdit_Details;
        private LabelControl labelControl_Comment;
        private MemoEdit memoEdit_Comment;
        private SimpleButton simpleButton_SendReport;
        private SimpleButton simpleButton_Close;

        public MarkitError(Exception exception)
        {
            this.exception = exception;
            // The controls exist only after InitializeComponent, so the texts are set after it; a
            // null exception fails at exception.Message.
            InitializeComponent();
            labelControl_Message.Text = exception.Message;
            memoEdit_Details.Text = exception.ToString();
            // Without an SMTP server in the configuration no report can be sent.
            simpleButton_SendReport.Enabled = !string.IsNullOrEmpty(ConfigurationManager.AppSettings["Smtp.Server"]);
        }

        public string ErrorMessage
        {
            get { return labelControl_Message.Text; }
        }

        /// <summary>
        /// Logs the error and shows it in a modal dialog.
        /// </summary>
        public static void Show(Exception exception)
        {
            log.Error(exception);
            // The dialog is disposed once the modal call returns.
            using (MarkitError markitError = new MarkitError(exception))
            {
                markitError.ShowDialog();
            }
        }

        public static void Write(string message)
        {
            log.Error(message);
        }

        private void simpleButton_SendReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The report carries the exception given to the constructor plus the comment typed
                // by the user.
                Error.BugReporter bugReporter = new Error.BugReporter(exception);
                bugReporter.Message = memoEdit_Comment.Text;
                bugReporter.Send();
                XtraMessageBox.Show(this, "The report has been sent to the support.", "Error report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Disabled after a successful send so the same report is not mailed twice; after a
                // failure it stays enabled for another try.
                simpleButton_SendReport.Enabled = false;
            }
            catch (Exception sendException)
            {
                log.Error(sendException);
                XtraMessageBox.Show(this, "The report could not be sent: " + sendException.Message, "Error report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Close has DialogResult.Cancel and is both AcceptButton and CancelButton, so Enter, Esc
        /// and the button all end the modal dialog. Send report never closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Message = new LabelControl();
            this.memoEdit_Details = new MemoEdit();
            this.labelControl_Comment = new LabelControl();
            this.memoEdit_Comment = new MemoEdit();
            this.simpleButton_SendReport = new SimpleButton();
            this.simpleButton_Close = new SimpleButton();
            this.SuspendLayout();

            this.labelControl_Message.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl_Message.Location = new Point(12, 12);
            this.labelControl_Message.Name = "labelControl_Message";
            this.labelControl_Message.Size = new Size(476, 40);

            this.memoEdit_Details.Location = new Point(12, 58);
            this.memoEdit_Details.Name = "memoEdit_Details";
            this.memoEdit_Details.Properties.ReadOnly = true;
            this.memoEdit_Details.Size = new Size(476, 150);

            this.labelControl_Comment.Location = new Point(12, 216);
            this.labelControl_Comment.Name = "labelControl_Comment";
            this.labelControl_Comment.Text = "What were you doing? (sent with the report)";

            this.memoEdit_Comment.Location = new Point(12, 236);
            this.memoEdit_Comment.Name = "memoEdit_Comment";
            this.memoEdit_Comment.Size = new Size(476, 60);

            this.simpleButton_SendReport.Location = new Point(256, 306);
            this.simpleButton_SendReport.Name = "simpleButton_SendReport";
            this.simpleButton_SendReport.Size = new Size(110, 23);
            this.simpleButton_SendReport.Text = "Send report";
            this.simpleButton_SendReport.Click += new EventHandler(this.simpleButton_SendReport_Click);

            this.simpleButton_Close.DialogResult = DialogResult.Cancel;
            this.simpleButton_Close.Location = new Point(378, 306);
            this.simpleButton_Close.Name = "simpleButton_Close";
            this.simpleButton_Close.Size = new Size(110, 23);
            this.simpleButton_Close.Text = "Close";

            this.AcceptButton = this.simpleButton_Close;
            this.CancelButton = this.simpleButton_Close;
            this.ClientSize = new Size(500, 340);
            this.Controls.Add(this.labelControl_Message);
            this.Controls.Add(this.memoEdit_Details);
            this.Controls.Add(this.labelControl_Comment);
            this.Controls.Add(this.memoEdit_Comment);
            this.Controls.Add(this.simpleButton_SendReport);
            this.Controls.Add(this.simpleButton_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarkitError";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MwAccess error";
            this.ResumeLayout(false);
        }
    }
}
