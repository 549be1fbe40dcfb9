/*
 * Backs the login's configuration dialog and two static helpers used outside it. Init fills the
 * server list from the app config and shows the saved server, the SSL flag and the updater
 * address. The OK handler checks the choice against the same config list, saves it to the user
 * settings and passes it to LoginForm before closing. InitProxy sets the process-wide web proxy.
 * DeleteLocalData clears the per-computer cache folder, and the dialog's delete button calls it
 * after asking for confirmation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Norrizo.MwAccess.Client.Properties;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The login's "Configuration..." dialog: the server of the server list to use, SSL, the
    /// auto-updater address in use, and the deletion of the data cached on this computer.
    /// InitProxy sets the web proxy of the process (the system's, with the user's credentials).
    /// </summary>
    public class ConfigurationForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private LabelControl labelControl_Server;
        private ComboBoxEdit comboBoxEdit_Server;
        private CheckEdit checkEdit_EnabledSsl;
        private LabelControl labelControl_UpdaterUri;
        private TextEdit textEdit_UpdaterUri;
        private SimpleButton simpleButton_DeleteLocalData;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;

        public ConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The folder of the data the client keeps on this computer.
        /// </summary>
        public static string LocalDataDirectory
        {
            // Resolves to LocalApplicationData\Norrizo\MwAccess for the current user;
            // DeleteLocalData works only inside this folder.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Norrizo", "MwAccess"); }
        }

        /// <summary>
        /// Web requests of the process (server, auto-updater) go through the system proxy with the
        /// credentials of the logged user.
        /// </summary>
        public static void InitProxy()
        {
            try
            {
                // A failure to read the system proxy is only logged, and
                // WebRequest.DefaultWebProxy is left as it was, so the caller gets no exception.
                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultCredentials;
                WebRequest.DefaultWebProxy = proxy;
            }
            catch (Exception exception)
            {
                log.Warn("No system proxy: " + exception.Message);
            }
        }

        /// <summary>
        /// Deletes the reference data and the trades cached for each broker; the downloaded
        /// versions and the logs stay. The next login reloads everything from the server.
        /// </summary>
        public static void DeleteLocalData()
        {
            DirectoryInfo localDataDirectoryInfo = new DirectoryInfo(LocalDataDirectory);
            // A missing folder is not an error: nothing is deleted.
            if (!localDataDirectoryInfo.Exists)
                return;
            // Only subfolders are removed, with all their content; files lying directly in the
            // folder stay. The name match is exact and case-sensitive: with subfolders Version,
            // Log and X, only X is deleted. A failure stops the loop, and folders already deleted
            // stay deleted.
            foreach (DirectoryInfo directoryInfo in localDataDirectoryInfo.GetDirectories())
            {
                if (directoryInfo.Name == "Version" || directoryInfo.Name == "Log")
                    continue;
                log.Info("Delete local data " + directoryInfo.FullName);
                directoryInfo.Delete(true);
            }
        }

        public void Init(string updaterUri)
        {
            // Clearing first keeps the list free of duplicates when Init runs again on the same
            // form.
            comboBoxEdit_Server.Properties.Items.Clear();
            foreach (ServerConnection serverConnection in ServerListSection.ReadAppConfig())
                comboBoxEdit_Server.Properties.Items.Add(serverConnection.Name);
            // The saved name is shown as it is; if it is no longer in the config list, OK refuses
            // it.
            comboBoxEdit_Server.EditValue = Settings.Default.EnvironmentServerName;
            checkEdit_EnabledSsl.Checked = Settings.Default.EnabledSsl;
            // A null or empty address shows a placeholder text; the box is read-only, so it only
            // informs.
            textEdit_UpdaterUri.Text = string.IsNullOrEmpty(updaterUri) ? "(no automatic update)" : updaterUri;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string serverName = comboBoxEdit_Server.EditValue as string;
            // The name is checked against a fresh read of the config, not against the combo items.
            // Setting DialogResult to None keeps the dialog open for another choice.
            if (string.IsNullOrEmpty(serverName) || ServerListSection.ReadAppConfig()[serverName] == null)
            {
                XtraMessageBox.Show(this, "Choose a server of the list.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            // The settings are saved before the LoginForm names are set. Both the server and the
            // auto-updater server take the same chosen name.
            Settings.Default.EnvironmentServerName = serverName;
            Settings.Default.EnabledSsl = checkEdit_EnabledSsl.Checked;
            Settings.Default.Save();
            LoginForm.ServerName = serverName;
            LoginForm.ServerNameAutoUpdater = serverName;
            log.Info("Server " + serverName + ", SSL " + Settings.Default.EnabledSsl);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButton_DeleteLocalData_Click(object sender, EventArgs e)
        {
            // Any answer but Yes leaves the data untouched.
            if (XtraMessageBox.Show(this, "Delete the data kept on this computer? They are loaded again at the next login.", "Configuration",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // An exception is logged and shown in a message, and the dialog stays open.
            try
            {
                DeleteLocalData();
                XtraMessageBox.Show(this, "The local data have been deleted.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                log.Error(exception);
                XtraMessageBox.Show(this, "The local data could not be deleted: " + exception.Message, "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cancel carries DialogResult.Cancel and is the CancelButton, so Escape or Cancel closes
        /// the dialog without saving. OK is the AcceptButton, so Enter runs the same check as a
        /// click.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Server = new LabelControl();
            this.comboBoxEdit_Server = new ComboBoxEdit();
            this.checkEdit_EnabledSsl = new CheckEdit();
            this.labelControl_UpdaterUri = new LabelControl();
            this.textEdit_UpdaterUri = new TextEdit();
            this.simpleButton_DeleteLocalData = new SimpleButton();
            this.simpleButton_OK = new SimpleButton();
            this.simpleButton_Cancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Server.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EnabledSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UpdaterUri.Properties)).BeginInit();
            this.SuspendLayout();

            this.labelControl_Server.Location = new Point(12, 15);
            this.labelControl_Server.Name = "labelControl_Server";
            this.labelControl_Server.Text = "Server:";

            this.comboBoxEdit_Server.Location = new Point(120, 12);
            this.comboBoxEdit_Server.Name = "comboBoxEdit_Server";
            this.comboBoxEdit_Server.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Server.Size = new Size(250, 20);
            this.comboBoxEdit_Server.TabIndex = 0;

            this.checkEdit_EnabledSsl.Location = new Point(120, 40);
            this.checkEdit_EnabledSsl.Name = "checkEdit_EnabledSsl";
            this.checkEdit_EnabledSsl.Properties.Caption = "Use SSL (https)";
            this.checkEdit_EnabledSsl.Size = new Size(250, 20);
            this.checkEdit_EnabledSsl.TabIndex = 1;

            this.labelControl_UpdaterUri.Location = new Point(12, 71);
            this.labelControl_UpdaterUri.Name = "labelControl_UpdaterUri";
            this.labelControl_UpdaterUri.Text = "Updates from:";

            this.textEdit_UpdaterUri.Location = new Point(120, 68);
            this.textEdit_UpdaterUri.Name = "textEdit_UpdaterUri";
            this.textEdit_UpdaterUri.Properties.ReadOnly = true;
            this.textEdit_UpdaterUri.Size = new Size(250, 20);
            this.textEdit_UpdaterUri.TabIndex = 2;

            this.simpleButton_DeleteLocalData.Location = new Point(12, 106);
            this.simpleButton_DeleteLocalData.Name = "simpleButton_DeleteLocalData";
            this.simpleButton_DeleteLocalData.Size = new Size(140, 23);
            this.simpleButton_DeleteLocalData.TabIndex = 3;
            this.simpleButton_DeleteLocalData.Text = "Delete local data...";
            this.simpleButton_DeleteLocalData.Click += new EventHandler(this.simpleButton_DeleteLocalData_Click);

            this.simpleButton_OK.Location = new Point(214, 106);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new Size(75, 23);
            this.simpleButton_OK.TabIndex = 4;
            this.simpleButton_OK.Text = "OK";
            this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);

            this.simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new Point(295, 106);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new Size(75, 23);
            this.simpleButton_Cancel.TabIndex = 5;
            this.simpleButton_Cancel.Text = "Cancel";

            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new Size(384, 141);
            this.Controls.Add(this.labelControl_Server);
            this.Controls.Add(this.comboBoxEdit_Server);
            this.Controls.Add(this.checkEdit_EnabledSsl);
            this.Controls.Add(this.labelControl_UpdaterUri);
            this.Controls.Add(this.textEdit_UpdaterUri);
            this.Controls.Add(this.simpleButton_DeleteLocalData);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Server.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EnabledSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UpdaterUri.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
