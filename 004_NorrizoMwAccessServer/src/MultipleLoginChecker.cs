using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Norrizo.MwAccess.MwAccessCommon;

using log4net;

namespace Norrizo.MwAccess.Server
{
    /// <summary>
    /// Keeps the latest session declared for each login. When the same login connects again, the
    /// older session is told to log out the next time it asks.
    /// </summary>
    public class MultipleLoginChecker
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Dictionary<string, ClientSession> sessionPerLogin = new Dictionary<string, ClientSession>();

        public void Declare(ClientSession clientSession)
        {
            lock (sessionPerLogin)
            {
                ClientSession previous;
                if (sessionPerLogin.TryGetValue(clientSession.BrokerName, out previous) && previous.SessionId != clientSession.SessionId)
                {
                    log.Info(clientSession.BrokerName + " connected again: session " + previous.SessionId + " is replaced by " + clientSession.SessionId);
                }
                sessionPerLogin[clientSession.BrokerName] = clientSession;
            }
        }

        /// <summary>
        /// Forgets the session only while it is still the login's latest one.
        /// </summary>
        public void Remove(ClientSession clientSession)
        {
            lock (sessionPerLogin)
            {
                ClientSession current;
                if (sessionPerLogin.TryGetValue(clientSession.BrokerName, out current) && current.SessionId == clientSession.SessionId)
                {
                    sessionPerLogin.Remove(clientSession.BrokerName);
                }
            }
        }

        /// <summary>
        /// True when a later session of the same login has been declared. logIt writes the refusal
        /// to the log (the poll does; the calls that merely answer null don't).
        /// </summary>
        public bool DoesClientMustLogOut(ClientSession clientSession, bool logIt)
        {
            lock (sessionPerLogin)
            {
                ClientSession current;
                bool mustLogOut = sessionPerLogin.TryGetValue(clientSession.BrokerName, out current) && current.SessionId != clientSession.SessionId;
                if (mustLogOut && logIt)
                {
                    log.Warn(clientSession.BrokerName + " session " + clientSession.SessionId + " must log out: the login is now used by session " + current.SessionId);
                }
                return mustLogOut;
            }
        }

        public ClientSession[] GetAllSessions()
        {
            lock (sessionPerLogin)
            {
                return sessionPerLogin.Values.ToArray();
            }
        }
    }
}
