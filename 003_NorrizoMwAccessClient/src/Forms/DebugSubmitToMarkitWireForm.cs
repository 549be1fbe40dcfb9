/*
 * Debug editor that sends one trade to the platform. Init must run first: it keeps the service,
 * the session, the trade id and the SWDML, and puts the SWBML into the editable memo. Submit
 * parses the memo text again and wraps it with the kept SWDML and an empty recipient list into a
 * TradePackage. It calls SendTrade on the thread pool and writes the outcome to the read-only
 * reply memo, which Reply exposes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using log4net;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Debug: sends the focused trade's SWBML, as edited here, to the platform through the
    /// server's SendTrade, and shows the reply.
    /// </summary>
    public class DebugSubmitToMarkitWireForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DebugSubmitToMarkitWireForm));

        private IMwAccessService mwAccessServer;
        private ClientSession clientSession;
        private int brokerSpecificIntradayTradeId;
        private XmlDocument swdml;
        private LabelControl labelControl_Trade;
        private MemoEdit memoEdit_Swbml;
        private MemoEdit memoEdit_Reply;
        private SimpleButton simpleButton_Submit;

        public DebugSubmitToMarkitWireForm()
        {
            DialogLayout.Dialog(this, "DebugSubmitToMarkitWireForm", "Submit to MW", 800, 560);
            // Set after DialogLayout.Dialog, which fixes the border, so the form can be resized.
            FormBorderStyle = FormBorderStyle.Sizable;
            labelControl_Trade = DialogLayout.Label(this, "labelControl_Trade", "", 12, 12);
            memoEdit_Swbml = DialogLayout.Memo(this, "memoEdit_Swbml", 12, 34, 776, 360, false);
            simpleButton_Submit = DialogLayout.Button(this, "simpleButton_Submit", "Submit", 698, 402);
            simpleButton_Submit.Click += async (s, e) => await Submit();
            memoEdit_Reply = DialogLayout.Memo(this, "memoEdit_Reply", 12, 432, 776, 116, true);
        }

        public void Init(IMwAccessService mwAccessServer, ClientSession clientSession, string creationDate, int brokerSpecificIntradayTradeId, XmlDocument swbml, XmlDocument swdml)
        {
            this.mwAccessServer = mwAccessServer;
            this.clientSession = clientSession;
            this.brokerSpecificIntradayTradeId = brokerSpecificIntradayTradeId;
            this.swdml = swdml;
            labelControl_Trade.Text = "Trade " + brokerSpecificIntradayTradeId + " of " + creationDate;
            // A null SWBML leaves the editor empty, and Submit then stops at the parse.
            memoEdit_Swbml.Text = swbml == null ? "" : Tools.FormatXml(swbml.OuterXml, Formatting.Indented);
        }

        public string Reply
        {
            get { return memoEdit_Reply.Text; }
        }

        public async Task Submit()
        {
            XmlDocument swbml = new XmlDocument();
            try
            {
                // Empty or broken text throws XmlException here; the reason goes to the reply memo
                // and the server is never called.
                swbml.LoadXml(memoEdit_Swbml.Text);
            }
            catch (XmlException exception)
            {
                memoEdit_Reply.Text = "The SWBML is not well-formed: " + exception.Message;
                return;
            }
            XmlDocument recipients = new XmlDocument();
            // The package always carries an empty Recipients element.
            recipients.LoadXml("<Recipients />");
            TradePackage tradePackage = new TradePackage { Swbml = swbml, Swdml = swdml, Recipients = recipients };
            // Disabled while the call runs so a second click cannot start a parallel send; finally
            // re-enables it after any outcome.
            simpleButton_Submit.Enabled = false;
            try
            {
                SendTradeReply reply = await Task.Run(() => mwAccessServer.SendTrade(clientSession, brokerSpecificIntradayTradeId, tradePackage));
                // An error reply shows its code and the platform's message. Otherwise "Submitted."
                // is followed by InfoXml on a new line when there is one.
                memoEdit_Reply.Text = reply.HasError
                    ? "Error " + reply.ErrorCode + ": " + reply.MarkitwireError
                    : "Submitted." + (reply.InfoXml == null ? "" : Environment.NewLine + reply.InfoXml);
            }
            catch (Exception exception)
            {
                log.Error(exception);
                memoEdit_Reply.Text = exception.Message;
            }
            finally
            {
                simpleButton_Submit.Enabled = true;
            }
        }
    }
}
