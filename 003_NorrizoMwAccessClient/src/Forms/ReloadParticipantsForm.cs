/*
 * Lists the participants the server returns in a grid and asks the server to reload the one whose
 * row has focus, then awaits the caller's refresh callback if that reload succeeded. Init must run
 * before the form is shown, because the Shown handler loads the list with the service and session
 * Init stores. The grid rows are built from the participants array, and a reload maps the focused
 * row back into that array by Bic. Server calls run on the thread pool, and failures are logged
 * and shown in the status label, which Status exposes.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The platform's participants (GetParticipantsFull); the chosen one is reloaded into the
    /// reference data (RefreshParticipantFull), then the main window's data are refreshed.
    /// </summary>
    public class ReloadParticipantsForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ReloadParticipantsForm));

        private IMwAccessService mwAccessServer;
        private ClientSession clientSession;
        private Func<Task> refreshData;
        /// <summary>
        /// The array from the last load; the reload step takes its Participant from here rather
        /// than rebuilding one from the row's three columns.
        /// </summary>
        private Participant[] participants;
        /// <summary>
        /// Column order must match the Rows.Add call in LoadParticipants, which fills Bic, BankCode
        /// and BankName by position.
        /// </summary>
        private readonly DataTable participantTable = new DataTable("Participant");
        private GridControl gridControl_Participants;
        private GridView gridView_Participants;
        private SimpleButton simpleButton_Reload;
        private SimpleButton simpleButton_Close;
        private LabelControl labelControl_Status;

        public ReloadParticipantsForm()
        {
            DialogLayout.Dialog(this, "ReloadParticipantsForm", "Reload participants", 520, 400);
            participantTable.Columns.Add("Bic", typeof(string));
            participantTable.Columns.Add("BankCode", typeof(string));
            participantTable.Columns.Add("BankName", typeof(string));
            gridControl_Participants = DialogLayout.Grid(this, "gridControl_Participants", 12, 12, 496, 320, out gridView_Participants);
            labelControl_Status = DialogLayout.Label(this, "labelControl_Status", "", 12, 342);
            simpleButton_Reload = DialogLayout.Button(this, "simpleButton_Reload", "Reload", 322, 366);
            simpleButton_Reload.Click += simpleButton_Reload_Click;
            simpleButton_Close = DialogLayout.Button(this, "simpleButton_Close", "Close", 418, 366);
            simpleButton_Close.DialogResult = DialogResult.Cancel;
            CancelButton = simpleButton_Close;
            // Loading starts once the form is first displayed, so the grid stays empty until the
            // server answers.
            Shown += async (s, e) => await LoadParticipants();
        }

        public void Init(IMwAccessService mwAccessServer, ClientSession clientSession, Func<Task> refreshData)
        {
            this.mwAccessServer = mwAccessServer;
            this.clientSession = clientSession;
            this.refreshData = refreshData;
        }

        public string Status
        {
            get { return labelControl_Status.Text; }
        }

        public async Task LoadParticipants()
        {
            try
            {
                // A null result becomes an empty array so the loop and the count still work,
                // giving the status "0 participant(s)".
                participants = await Task.Run(() => mwAccessServer.GetParticipantsFull(clientSession)) ?? new Participant[0];
                // Clearing first keeps a repeated load from adding the same participants twice.
                participantTable.Rows.Clear();
                foreach (Participant participant in participants)
                    participantTable.Rows.Add(participant.Bic, participant.BankCode, participant.BankName);
                gridControl_Participants.DataSource = participantTable;
                labelControl_Status.Text = participants.Length + " participant(s)";
            }
            catch (Exception exception)
            {
                log.Error(exception);
                labelControl_Status.Text = exception.Message;
            }
        }

        /// <summary>
        /// Reloads the participant of the focused row.
        /// </summary>
        public async Task ReloadFocusedParticipant()
        {
            DataRow dataRow = gridView_Participants.GetFocusedDataRow();
            if (dataRow == null)
            {
                XtraMessageBox.Show(this, "Choose the participant to reload.", "Reload participants", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Matches on Bic alone, so if two participants share a Bic, the first one in the array
            // is the one reloaded.
            Participant participant = participants.First(p => p.Bic == (string)dataRow["Bic"]);
            // Disabled while the call is awaited so a second click cannot start another reload;
            // the finally block turns it back on after success or failure.
            simpleButton_Reload.Enabled = false;
            try
            {
                bool reloaded = await Task.Run(() => mwAccessServer.RefreshParticipantFull(clientSession, participant));
                labelControl_Status.Text = participant.Bic + (reloaded ? " reloaded" : " not reloaded");
                if (reloaded && refreshData != null)
                    await refreshData();
            }
            catch (Exception exception)
            {
                log.Error(exception);
                labelControl_Status.Text = exception.Message;
            }
            finally
            {
                simpleButton_Reload.Enabled = true;
            }
        }

        private async void simpleButton_Reload_Click(object sender, EventArgs e)
        {
            await ReloadFocusedParticipant();
        }
    }
}
