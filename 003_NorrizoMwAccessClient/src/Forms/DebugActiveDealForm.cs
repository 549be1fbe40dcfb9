/*
 * Lists the active deal ids from the server and shows the XML of the one selected. Init stores the
 * service and session and hooks a refresh to Shown, so it must run before the form is shown. Both
 * server calls run on the thread pool, and the awaits resume on the UI thread, where the list and
 * the memo are updated. Errors from either call are logged and shown in the memo.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using log4net;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Debug: the deals active on the platform for this login (GetActiveDeals) and the XML of
    /// the one chosen (its entry of GetActiveDealInfo).
    /// </summary>
    public class DebugActiveDealForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DebugActiveDealForm));

        private IMwAccessService mwAccessServer;
        private ClientSession clientSession;
        private ListBox listBox_Deals;
        private MemoEdit memoEdit_Deal;
        private SimpleButton simpleButton_Refresh;

        public DebugActiveDealForm()
        {
            DialogLayout.Dialog(this, "DebugActiveDealForm", "MW active deals", 800, 480);
            // Set after DialogLayout.Dialog, which makes the border fixed, so this window can be
            // resized.
            FormBorderStyle = FormBorderStyle.Sizable;
            simpleButton_Refresh = DialogLayout.Button(this, "simpleButton_Refresh", "Refresh", 12, 10);
            simpleButton_Refresh.Click += async (s, e) => await RefreshDeals();
            listBox_Deals = new ListBox { Name = "listBox_Deals", Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(250, 428) };
            listBox_Deals.SelectedIndexChanged += async (s, e) => await showDeal(listBox_Deals.SelectedItem as string);
            Controls.Add(listBox_Deals);
            memoEdit_Deal = DialogLayout.Memo(this, "memoEdit_Deal", 272, 40, 516, 428, true);
        }

        public void Init(IMwAccessService mwAccessServer, ClientSession clientSession)
        {
            this.mwAccessServer = mwAccessServer;
            this.clientSession = clientSession;
            Shown += async (s, e) => await RefreshDeals();
        }

        public async Task RefreshDeals()
        {
            try
            {
                string[] deals = await Task.Run(() => mwAccessServer.GetActiveDeals(clientSession));
                listBox_Deals.Items.Clear();
                // A null answer counts as no deals, which gives "0 active deal(s)".
                listBox_Deals.Items.AddRange(deals ?? new string[0]);
                memoEdit_Deal.Text = (deals?.Length ?? 0) + " active deal(s)";
            }
            catch (Exception exception)
            {
                log.Error(exception);
                memoEdit_Deal.Text = exception.Message;
            }
        }

        private async Task showDeal(string brokerTradeId)
        {
            // A change to no selection, as when RefreshDeals clears the list, arrives here as null
            // and is ignored.
            if (brokerTradeId == null)
                return;
            try
            {
                // The list holds the deals' broker trade ids (GetActiveDeals): the deal's entry of the active deal info.
                XmlDocument dealInfo = new XmlDocument();
                // The whole active deal info is fetched again on every selection. The first Deal
                // whose BrokerTradeId text equals the id is shown indented, and no match leaves
                // the memo empty.
                dealInfo.LoadXml(await Task.Run(() => mwAccessServer.GetActiveDealInfo(clientSession)));
                XmlNode deal = dealInfo.SelectNodes("DealInfo/Deal").Cast<XmlNode>().FirstOrDefault(d => d.SelectSingleNode("BrokerTradeId")?.InnerText == brokerTradeId);
                memoEdit_Deal.Text = deal == null ? "" : Tools.FormatXml(deal.OuterXml, Formatting.Indented);
            }
            catch (Exception exception)
            {
                log.Error(exception);
                memoEdit_Deal.Text = exception.Message;
            }
        }
    }
}
