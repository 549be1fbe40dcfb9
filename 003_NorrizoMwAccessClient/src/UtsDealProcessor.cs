using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using log4net;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// What UTS asks of the main window: a deal to import as a trade or as a trade set.
    /// </summary>
    public interface IMainFormCallService
    {
        void ImportNewTrade(UtsDeal utsDeal);

        void ImportNewTradeSet(UtsDeal utsDeal);
    }

    /// <summary>
    /// Receives the deals UTS exports: a TCP listener on 127.0.0.1 at the port of the appSettings
    /// key "UtsDealPort" (no key: no import). Each message (UtsTcpMessage: length then UTF-8) is a
    /// &lt;Deal&gt; document; a deal of one leg becomes a trade, of several a trade set. The reply is
    /// "OK" or "ERROR: " and the reason. The port taken by another client makes the constructor
    /// throw.
    /// </summary>
    public class UtsDealProcessor : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UtsDealProcessor));

        private readonly IMainFormCallService mainFormCallService;
        private TcpListener tcpListener;
        private Thread listeningThread;
        private volatile bool isStopping;

        public UtsDealProcessor(IMainFormCallService mainFormCallService)
        {
            this.mainFormCallService = mainFormCallService;

            string port = ConfigurationManager.AppSettings["UtsDealPort"];
            if (string.IsNullOrEmpty(port))
            {
                log.Info("No UtsDealPort: deals from UTS are not imported");
                return;
            }
            tcpListener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            tcpListener.Start();
            listeningThread = new Thread(listen) { IsBackground = true, Name = "UTS deals" };
            listeningThread.Start();
            log.Info("Waiting for UTS deals on " + tcpListener.LocalEndpoint);
        }

        public int? Port
        {
            get { return tcpListener == null ? (int?)null : ((IPEndPoint)tcpListener.LocalEndpoint).Port; }
        }

        private void listen()
        {
            while (!isStopping)
            {
                Socket socket;
                try
                {
                    socket = tcpListener.AcceptSocket();
                }
                catch (Exception exception)
                {
                    if (!isStopping)
                        log.Error(exception);
                    return;
                }
                using (socket)
                {
                    string reply;
                    try
                    {
                        reply = process(UtsTcpMessage.ReceiveMessage(socket));
                    }
                    catch (Exception exception)
                    {
                        log.Error(exception);
                        reply = "ERROR: " + exception.Message;
                    }
                    try
                    {
                        UtsTcpMessage.SendMessage(socket, reply);
                    }
                    catch (Exception exception)
                    {
                        log.Warn("UTS reply not sent: " + exception.Message);
                    }
                }
            }
        }

        private string process(string message)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(message);
            XmlNode xmlNode_Deal = xmlDocument.SelectSingleNode("/Deal");
            if (xmlNode_Deal == null)
                return "ERROR: no Deal element";
            UtsDeal utsDeal = new UtsDeal(xmlNode_Deal, true);
            log.Info("UTS deal " + utsDeal.ReutersCode + " with " + utsDeal.LegList.Count + " leg(s)");
            if (utsDeal.LegList.Count > 1)
                mainFormCallService.ImportNewTradeSet(utsDeal);
            else
                mainFormCallService.ImportNewTrade(utsDeal);
            return "OK";
        }

        public void Dispose()
        {
            isStopping = true;
            tcpListener?.Stop();
            tcpListener = null;
        }
    }
}
