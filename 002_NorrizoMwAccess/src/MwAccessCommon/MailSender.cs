/*
 * Reads the SMTP settings once, when a MailSender is built, and uses them for every later Send.
 * Send checks the recipients on the caller's thread, then hands delivery to a thread-pool task.
 * The caller therefore learns of neither success nor failure, and both outcomes are only logged.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Norrizo.MwAccess;
using log4net;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// Sends mail through the configured SMTP server. A message with any recipient outside the
    /// in-house domain is held back unless Smtp.AllowSendMailOutsideNorrizo is "true".
    /// </summary>
    public class MailSender
    {
        static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        readonly string smtpServer;
        public readonly string SmtpUsername;
        private readonly string smtpPassword;
        private readonly bool useSsl;
        private readonly bool allowSendMailOutsideNorrizo;

        public MailSender()
        {
            // A missing setting falls back to the given default: an empty server, user name and
            // password, SSL on, and outside mail off.
            smtpServer = Tools.GetAppSetting("Smtp.Server", "");
            SmtpUsername = Tools.GetAppSetting("Smtp.Username", "");
            smtpPassword = Tools.GetAppSetting("Smtp.Password", "");
            // The test ignores case, so "True" or "TRUE" turn SSL on, while any other text, such
            // as "yes" or "1", turns it off.
            useSsl = Tools.GetAppSetting("Smtp.UseSSL", "true")?.ToLower() == "true";
            allowSendMailOutsideNorrizo = Tools.GetAppSetting("Smtp.AllowSendMailOutsideNorrizo", "false")?.ToLower() == "true";
        }

        public void Send(MailMessage message)
        {
            // The port follows the SSL switch, 587 with SSL and 25 without, and no setting
            // overrides it.
            SmtpClient smtpClient = new SmtpClient(smtpServer, useSsl ? 587 : 25);
            smtpClient.EnableSsl = useSsl;
            smtpClient.Credentials = new NetworkCredential(SmtpUsername, smtpPassword);
            if (!allowSendMailOutsideNorrizo)
            {
                // This is a substring test on "@norrizo". One non-matching To, CC or Bcc address
                // drops the whole message, which is only logged.
                if (message.To.Any(a => !a.Address.Contains("@norrizo")) ||
                    message.CC.Any(a => !a.Address.Contains("@norrizo")) ||
                    message.Bcc.Any(a => !a.Address.Contains("@norrizo")))
                {
                    log.Info("Mail outside Norrizo not send: " + message.Subject + "\n" + message.Body);
                    return;
                }
            }
            log.Info("Send mail: " + message.Subject + "\n" + message.Body);
            // Send returns before the message goes out, and the task keeps using the same
            // MailMessage, so the caller should not dispose or change it right after the call.
            Task.Run(() =>
            {
                try
                {
                    smtpClient.Send(message);
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString());
                    // A failed send is retried once, 20 seconds later, on the same client. A
                    // second failure is logged and the mail is dropped.
                    Thread.Sleep(20000);
                    log.Error("Retrying MailSender.Send " + message.Subject);
                    try
                    {
                        smtpClient.Send(message);
                    }
                    catch (Exception ex1)
                    {
                        log.Error(ex1.ToString());
                    }
                }
            });
        }
    }
}
