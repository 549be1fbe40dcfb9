using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.MwAccessCommon.MarkitWireApi
{
    /// <summary>
    /// Class used to store the deals that have been modified since your
    /// last call of deal details service.
    /// This is just a simple helper class that does not use introspection
    /// It stores the deals by login session (int)
    /// and the list of deal ids (as a string) that have been modified
    /// </summary>
    public class DealNotified
    {
        /// <summary>
        /// A single static lock covers the dictionary and every set, since neither collection type
        /// is thread-safe.
        /// </summary>
        private static readonly object locker = new object();
        private static readonly Dictionary<int, HashSet<string>> modifiedDeals =
            new Dictionary<int, HashSet<string>>();

        /// <summary>
        /// The caller must hold locker. Even a read creates an empty set for an unknown session,
        /// and sessions are never removed.
        /// </summary>
        private static HashSet<string> getHashSet(int loginSession)
        {
            if (!modifiedDeals.ContainsKey(loginSession))
            {
                modifiedDeals[loginSession] = new HashSet<string>();
            }

            return modifiedDeals[loginSession];
        }

        public static void MarkAsModified(int loginSession, string brokerDealId)
        {
            lock (locker)
            {
                // Duplicates are stored once, so one MarkAsRefreshed clears an id marked several
                // times.
                getHashSet(loginSession).Add(brokerDealId);
            }
        }

        public static string[] GetModifiedBrokerDealIds(int loginSession)
        {
            lock (locker)
            {
                // This returns a copy, so callers can iterate while other threads mark or refresh
                // deals.
                return getHashSet(loginSession).ToArray();
            }
        }

        public static void MarkAsRefreshed(int loginSession, string brokerDealId)
        {
            lock (locker)
            {
                getHashSet(loginSession).Remove(brokerDealId);
            }
        }
    }
}
