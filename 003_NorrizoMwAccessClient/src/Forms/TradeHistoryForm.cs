/*
 * Fetches one deal's XML from the server by the broker trade id the user types and opens it in a
 * modal TradeXmlForm. The memo only carries messages: the not-found text or an exception message,
 * which HistoryText exposes. Init must run before Show is clicked, since the handler calls the
 * stored service with the stored session. The window is sizable and the memo is anchored on all
 * sides, so the memo grows with the form, and Enter triggers Show through AcceptButton.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The history of one trade on the platform: the deal the broker trade id names, as the
    /// server returns it (BrokeredDealGetXML), shown formatted in the trade XML window.
    /// </summary>
    public class TradeHistoryForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TradeHistoryForm));

        private IMwAccessService mwAccessServer;
        private ClientSession clientSession;
        private TextEdit textEdit_BrokerTradeId;
        private SimpleButton simpleButton_Show;
        private MemoEdit memoEdit_History;

        public TradeHistoryForm()
        {
            DialogLayout.Dialog(this, "TradeHistoryForm", "Trade history", 700, 460);
            FormBorderStyle = FormBorderStyle.Sizable;
            DialogLayout.Label(this, "labelControl_BrokerTradeId", "Broker trade id:", 12, 15);
            textEdit_BrokerTradeId = DialogLayout.Editor(this, new TextEdit(), "textEdit_BrokerTradeId", 120, 12, 300);
            simpleButton_Show = DialogLayout.Button(this, "simpleButton_Show", "Show", 430, 10);
            simpleButton_Show.Click += simpleButton_Show_Click;
            memoEdit_History = DialogLayout.Memo(this, "memoEdit_History", 12, 44, 676, 404, true);
            memoEdit_History.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AcceptButton = simpleButton_Show;
        }

        public void Init(IMwAccessService mwAccessServer, ClientSession clientSession)
        {
            this.mwAccessServer = mwAccessServer;
            this.clientSession = clientSession;
        }

        public string HistoryText
        {
            get { return memoEdit_History.Text; }
        }

        private async void simpleButton_Show_Click(object sender, EventArgs e)
        {
            // Trimming makes a blank or whitespace-only entry count as empty; the null-conditional
            // operator covers a null Text.
            string brokerTradeId = textEdit_BrokerTradeId.Text?.Trim();
            if (string.IsNullOrEmpty(brokerTradeId))
            {
                XtraMessageBox.Show(this, "Type the broker trade id of the trade.", "Trade history", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            simpleButton_Show.Enabled = false;
            try
            {
                string xml = await Task.Run(() => mwAccessServer.BrokeredDealGetXML(clientSession, brokerTradeId));
                // A null or empty reply is reported as no such deal; for example, id T1 shows "No
                // deal T1 on the platform."
                if (string.IsNullOrEmpty(xml))
                {
                    memoEdit_History.Text = "No deal " + brokerTradeId + " on the platform.";
                }
                else
                {
                    // Cleared so that a message from an earlier lookup does not remain under the
                    // dialog.
                    memoEdit_History.Text = "";
                    // The deal's XML in the trade XML window.
                    using (TradeXmlForm tradeXmlForm = new TradeXmlForm())
                    {
                        tradeXmlForm.Init(brokerTradeId, null, xml);
                        // ShowDialog blocks until the dialog closes, so the button stays disabled
                        // until then, and the using block disposes the dialog afterwards.
                        tradeXmlForm.ShowDialog(this);
                    }
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                memoEdit_History.Text = exception.Message;
            }
            finally
            {
                simpleButton_Show.Enabled = true;
            }
        }
    }
}
