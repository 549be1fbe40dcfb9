// Stand-in for the helper program MarkitwireApiService.exe (the trade-confirmation platform it wraps can't be had).
// The IMarkitService operations: sign-in against the logins of the config, sessions that expire after the
// timeout given at Connect (an unknown or expired session answers the fault "UnknowLoginGuid", on which 001 signs
// in again), deals through DealStore, directory data through ParticipantDirectory, and each session's list of
// changed deals (002's DealNotified).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Norrizo.MwAccess.MwAccessCommon.MarkitWireApi;

namespace Norrizo.MwAccess.MarkitwireApiService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MarkitService : IMarkitService
    {
        private class Session
        {
            public Guid Id;
            public string Login;
            public string ParticipantId;
            public int Number;
            public TimeSpan Timeout;
            public DateTime LastUse;
            public HashSet<string> Capabilities = new HashSet<string>();
        }

        private readonly object locker = new object();
        private readonly Dictionary<Guid, Session> sessions = new Dictionary<Guid, Session>();
        private int lastSessionNumber;
        private readonly ParticipantDirectory directory;
        private readonly DealStore deals;

        public MarkitService(ParticipantDirectory directory)
        {
            this.directory = directory;
            this.deals = new DealStore(directory, markModifiedForParties);
        }

        /// <summary>Puts the deal on the changed-deal list of every open session of its parties.</summary>
        private void markModifiedForParties(IEnumerable<string> participants, string dealId)
        {
            lock (locker)
            {
                foreach (Session s in sessions.Values.Where(s => participants.Contains(s.ParticipantId)))
                    DealNotified.MarkAsModified(s.Number, dealId);
            }
        }

        private Session session(Guid sessionId)
        {
            lock (locker)
            {
                Session s;
                if (sessions.TryGetValue(sessionId, out s) && s.Timeout > TimeSpan.Zero && DateTime.UtcNow - s.LastUse > s.Timeout)
                {
                    MarkitWireApiLog.Info("Session " + sessionId + " of " + s.Login + " timed out");
                    sessions.Remove(sessionId);
                    s = null;
                }
                if (s == null) throw new FaultException(new FaultReason("Unknown login guid " + sessionId), new FaultCode("UnknowLoginGuid"));
                s.LastUse = DateTime.UtcNow;
                return s;
            }
        }

        private string participant(Guid sessionId)
        {
            return session(sessionId).ParticipantId;
        }

        public Guid Connect(string login, string password, int timeout)
        {
            string participantId = directory.SignIn(login, password);
            if (participantId == null)
            {
                MarkitWireApiLog.Error("Connect(" + login + ") refused");
                throw new MarkitwireException("Invalid login or password for user '" + login + "'");
            }
            lock (locker)
            {
                Session s = new Session { Id = Guid.NewGuid(), Login = login, ParticipantId = participantId, Number = ++lastSessionNumber, Timeout = TimeSpan.FromSeconds(timeout), LastUse = DateTime.UtcNow };
                sessions[s.Id] = s;
                MarkitWireApiLog.Info("Connect(" + login + ") = " + s.Id);
                return s.Id;
            }
        }

        public void Disconnect(Guid sessionId)
        {
            Session s = session(sessionId);
            lock (locker) sessions.Remove(sessionId);
            MarkitWireApiLog.Info("Disconnect(" + s.Login + ")");
        }

        /// <summary>"" when the document is well-formed and is a SWBML with a broker trade id or a SWDML; else the error text.</summary>
        public string ValidateXML(Guid sessionId, string inputXML)
        {
            session(sessionId);
            XElement doc;
            try { doc = XElement.Parse(inputXML); }
            catch (Exception ex) { return ex.Message; }
            switch (doc.Name.LocalName)
            {
                case "SWBML":
                    XElement header = doc.Elements().FirstOrDefault(e => e.Name.LocalName == "swbHeader");
                    XElement brokerTradeId = header?.Elements().FirstOrDefault(e => e.Name.LocalName == "swbBrokerTradeId");
                    return string.IsNullOrEmpty(brokerTradeId?.Value) ? "Element 'swbHeader/swbBrokerTradeId' is missing or empty" : "";
                case "SWDML":
                    return "";
                default:
                    return "Root element '" + doc.Name.LocalName + "' is not SWBML or SWDML";
            }
        }

        public string SubmitNewDeal(Guid sessionId, string recipXML, string dealXML)
        {
            return deals.Submit(participant(sessionId), recipXML, dealXML, false);
        }

        public string ReSubmitNewDeal(Guid sessionId, string recipXML, string dealXML)
        {
            return deals.Submit(participant(sessionId), recipXML, dealXML, true);
        }

        public string[] GetModifiedBrokerDealIds(Guid sessionId)
        {
            return DealNotified.GetModifiedBrokerDealIds(session(sessionId).Number);
        }

        /// <summary>The deal's latest state; it leaves the session's changed-deal list.</summary>
        public string GetModifiedBrokerDealInfo(Guid sessionId, string brokerDealID)
        {
            Session s = session(sessionId);
            string info = deals.ModifiedDealInfo(s.ParticipantId, brokerDealID);
            DealNotified.MarkAsRefreshed(s.Number, brokerDealID);
            return info;
        }

        /// <summary>As GetModifiedBrokerDealInfo, for a deal listed under another key (hashSetKey).</summary>
        public string GetModifiedBrokerDealInfoTradeSet(Guid sessionId, string brokerDealID, string hashSetKey)
        {
            Session s = session(sessionId);
            string info = deals.ModifiedDealInfo(s.ParticipantId, brokerDealID);
            DealNotified.MarkAsRefreshed(s.Number, hashSetKey);
            return info;
        }

        public string DealGetSWML(Guid sessionId, string swmlVersion, string dealVersionHandle)
        {
            return deals.Document(participant(sessionId), dealVersionHandle);
        }

        public string GetActiveDealInfo(Guid sessionId)
        {
            return deals.ActiveDeals(participant(sessionId));
        }

        public string DealWithdraw(Guid sessionId, string brokerDealID)
        {
            return deals.Withdraw(participant(sessionId), brokerDealID);
        }

        public string DealGetDealState(Guid sessionId, string dealVersionHandle, string markitwireTradeId)
        {
            return deals.DealState(participant(sessionId), dealVersionHandle, markitwireTradeId);
        }

        public string DealTerminate(Guid sessionId, string brokerDealID)
        {
            return deals.Terminate(participant(sessionId), brokerDealID);
        }

        public string GetEndedDealInfo(Guid sessionId, int endedTimeStartSpan, int endedTimeCloseSpan)
        {
            return deals.EndedDeals(participant(sessionId), endedTimeStartSpan, endedTimeCloseSpan);
        }

        /// <summary>xmlType "dealinfo": the version's state; "swdml"/"swbml": the version's document.</summary>
        public string DealGetXML(Guid sessionId, string dealVersionHandle, string xmlVersion, string xmlType)
        {
            string participantId = participant(sessionId);
            switch ((xmlType ?? "").ToLowerInvariant())
            {
                case "dealinfo": return deals.DealInfo(participantId, dealVersionHandle);
                case "swdml":
                case "swbml": return deals.Document(participantId, dealVersionHandle);
                default: throw new MarkitwireException("Unknown xml type '" + xmlType + "'");
            }
        }

        public void SetCapability(Guid sessionId, string capability, int enable)
        {
            Session s = session(sessionId);
            lock (locker)
            {
                if (enable != 0) s.Capabilities.Add(capability);
                else s.Capabilities.Remove(capability);
            }
        }

        public string BrokeredDealGetXML(Guid sessionId, string brokerDealID, int revisionNumber, int contractVersion)
        {
            return deals.BrokeredDocument(participant(sessionId), brokerDealID, revisionNumber);
        }

        public string GetStaticData(Guid sessionId, string dataCategory, string dataType)
        {
            session(sessionId);
            return directory.StaticData(dataCategory, dataType);
        }

        public string GetParticipants(Guid sessionId, string queryXml)
        {
            session(sessionId);
            return directory.Participants(queryXml);
        }

        public string GetAddressList(Guid sessionId, string queryXml)
        {
            session(sessionId);
            string participantId = (string)XElement.Parse(queryXml).Element("ParticipantId");
            return directory.AddressList(participantId);
        }

        public string GetLegalEntities(Guid sessionId, string queryXml)
        {
            session(sessionId);
            return directory.LegalEntities(queryXml);
        }

        public string SubmitNewDirectDeal(Guid sessionId, string dealSWDML, string privateDataXML, string recipXML, string message)
        {
            return deals.SubmitDirect(participant(sessionId), dealSWDML, privateDataXML, recipXML, message);
        }

        public string AcknowledgeDeal(Guid sessionId, string dealVersionHandle)
        {
            return deals.Acknowledge(participant(sessionId), dealVersionHandle);
        }

        public string ReleaseDeal(Guid sessionId, string dealVersionHandle, string privateDataXml)
        {
            return deals.Release(participant(sessionId), dealVersionHandle, privateDataXml);
        }

        public string RejectDeal(Guid sessionId, string dealVersionHandle, string messageText)
        {
            return deals.Reject(participant(sessionId), dealVersionHandle, messageText);
        }

        public string AffirmDeal(Guid sessionId, string dealVersionHandle, string dealSWDML, string privateDataXML, string message)
        {
            return deals.Affirm(participant(sessionId), dealVersionHandle, dealSWDML, privateDataXML, message);
        }

        public string PickupDeal(Guid sessionId, string dealVersionHandle, string privateDataXML)
        {
            return deals.Pickup(participant(sessionId), dealVersionHandle, privateDataXML);
        }

        /// <summary>The signed-in user in its participant's address list (id, GroupSubType).</summary>
        public string GetMyUserInfo(Guid sessionId)
        {
            Session s = session(sessionId);
            return directory.AddressList(s.ParticipantId, s.Login);
        }

        public string GetMyBooksAPI(Guid sessionId)
        {
            return directory.Books(participant(sessionId));
        }

        public string DealGetAllVersionHandles(Guid sessionId, long dealId)
        {
            return deals.AllVersionHandles(participant(sessionId), dealId);
        }
    }
}
