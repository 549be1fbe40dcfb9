/*
 * Builds a plain-text error report from an exception and an optional user message, then emails it
 * over SMTP to a support address. The constructor reads the SMTP settings and the support address
 * and stores the exception. Assigning Message assembles the report into Mail, so Mail stays null
 * and the mail body is empty until Message has been set at least once. Send configures the SMTP
 * client, wraps the report in a MailMessage and sends it; SMTP failures are logged and rethrown.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Configuration;
using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.MwAccessCommon;
using log4net;
using System.Reflection;
using System.Net;
using System.Linq;

namespace Norrizo.MwAccess.Client.Error
{
    public class BugReporter
    {
        /// <summary>
        /// SMTP settings read once in the constructor; supportMail may later be replaced by a
        /// fallback in buildMailMessage.
        /// </summary>
        private string smtpServer;
        private string smtpUsername;
        private string smtpPassword;
        private string supportMail;
        private bool useSsl;

        /// <summary>
        /// Report text produced by build(); stays null until Message is assigned.
        /// </summary>
        private string _mail;
        private Exception _exception;
        private string _message;

        public BugReporter(Exception exception)
        {
            smtpServer = Norrizo.MwAccess.MwAccessCommon.Tools.GetAppSettingMandatory("Smtp.Server");
            smtpUsername = Norrizo.MwAccess.MwAccessCommon.Tools.GetAppSettingMandatory("Smtp.Username");
            smtpPassword = Norrizo.MwAccess.MwAccessCommon.Tools.GetAppSettingMandatory("Smtp.Password");
            // Only the text "true", in any letter case, enables SSL; any other value, or a null
            // that ?. passes through, leaves it off.
            useSsl = Norrizo.MwAccess.MwAccessCommon.Tools.GetAppSettingMandatory("Smtp.UseSSL")?.ToLower() == "true";
            // Read straight from AppSettings rather than through the mandatory helper, so it may
            // be null or empty; buildMailMessage substitutes a default in that case.
            supportMail = ConfigurationManager.AppSettings["NorrizoSupport"];
            _exception = exception;
        }

        // parameter
        public string Mail
        {
            get { return _mail; }
        }

        public string Message
        {
            // Every assignment rebuilds the whole report, including a null or empty message, so
            // Mail always matches the latest message; there is no getter.
            set
            {
                _message = value;
                build();
            }
        }

        // logger
        private static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // methods
        private static string GetUserInformation()
        {
            // A failure reading the saved setting is logged and replaced by fixed text, so a
            // report can still be built.
            try
            {
                return string.Format("Broker Code : " + Norrizo.MwAccess.Client.Properties.Settings.Default.LoginLastUsername + " ");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return "Error while getting user information.";
            }
        }

        /// <summary>
        /// Sections are appended in a fixed order, each followed by a blank line: user information,
        /// the user message only when non-empty, exception message, full exception text with stack
        /// trace, system information, then installed .NET frameworks.
        /// </summary>
        private void build()
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("User informations" + Environment.NewLine);
            strb.Append("---------------------------- " + Environment.NewLine);
            strb.Append(" " + GetUserInformation());
            strb.Append(Environment.NewLine + Environment.NewLine);

            if (!string.IsNullOrEmpty(_message))
            {
                strb.Append("User message" + Environment.NewLine);
                strb.Append("---------------------------- " + Environment.NewLine);
                strb.Append(" " + _message);
                strb.Append(Environment.NewLine + Environment.NewLine);
            }

            strb.Append("Exception message" + Environment.NewLine);
            strb.Append("---------------------------- " + Environment.NewLine);
            strb.Append(_exception.Message);
            strb.Append(Environment.NewLine + Environment.NewLine);

            strb.Append("Exception" + Environment.NewLine);
            strb.Append("---------------------------- " + Environment.NewLine);
            strb.Append(_exception.ToString());
            strb.Append(Environment.NewLine + Environment.NewLine);

            strb.Append(Tools.GetSystemInformation());
            strb.Append(Environment.NewLine);

            strb.Append(Tools.GetNetFrameworksInstalled());

            _mail = strb.ToString();
        }

        public void Send()
        {
            MailMessage m = null;
            try
            {
                // Sets TLS 1.2 on ServicePointManager, which is process-wide and so also applies
                // to later connections in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The port follows the SSL flag: 587 when SSL is on, 25 when it is off.
                SmtpClient client = new SmtpClient(smtpServer, useSsl ? 587 : 25);
                client.EnableSsl = useSsl;

                // Credentials are attached only when a username is configured; otherwise the
                // client sends without setting any.
                if (!string.IsNullOrEmpty(smtpUsername))
                {
                    client.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
                }

                m = buildMailMessage();
                client.Send(m);
            }
            catch (SmtpException ex)
            {
                // Logs the sender and each recipient, each followed by a space, then the
                // exception, and rethrows so the caller handles the failure.
                log.Error("SMTP Exception !! from = " + m.From.Address + ", Target = " + string.Concat(m.To.Select(t => t.Address + " ")));
                log.Error(ex.ToString());
                log.Error("Send Message Again !");
                throw;
            }
        }

        private MailMessage buildMailMessage()
        {
            // Check if supportMail isn't null or empty
            if (string.IsNullOrEmpty(supportMail))
            {
                // The fallback is written back to the field, so later sends from this instance
                // reuse it.
                supportMail = "support@vendor.example";
            }

            // The sender is the SMTP username setting with a fixed display name; the body is the
            // text produced by build().
            MailMessage msg = new MailMessage
            {
                From = new MailAddress(Norrizo.MwAccess.MwAccessCommon.Tools.GetAppSettingMandatory("Smtp.Username"), "MWACCESS"),
                To = { supportMail },
                Subject = "New MwAccess Report",
                Body = _mail,
            };

            return msg;
        }
    }
}
