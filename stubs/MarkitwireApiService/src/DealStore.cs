// Stand-in for the helper program MarkitwireApiService.exe (the trade-confirmation platform it wraps can't be had).
// The deals as the platform would keep them, in memory: each deal has a trade id, a broker deal id when a broker
// submitted it, its parties, a state, and one version (handle, document, state snapshot) per change.
// Deal states: Active, Accepted, Withdrawn, Terminated, Released.
// Recipient states: Pending, Picked Up, Accepted, Rejected, Acknowledged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Norrizo.MwAccess.MwAccessCommon.MarkitWireApi;

namespace Norrizo.MwAccess.MarkitwireApiService
{
    public class DealStore
    {
        private class Recipient
        {
            public string Id;
            public string ParticipantId;
            public string State = "Pending";
            public string RejectReason;
        }

        private class DealVersion
        {
            public string Handle;
            public string Document;
            public string PrivateData;
            public XElement Snapshot;
        }

        private class Deal
        {
            public long TradeId;
            public string BrokerTradeId;
            public string BrokerLegId;
            public string Submitter;
            public List<Recipient> Recipients = new List<Recipient>();
            public string State;
            public long LastUpdate;
            public string Message;
            public List<DealVersion> Versions = new List<DealVersion>();

            public DealVersion Latest { get { return Versions[Versions.Count - 1]; } }

            /// <summary>The id the server knows the deal by: the broker deal id as Tools.GetMarkitwireApiTradeId builds it, else the trade id.</summary>
            public string NotifyId
            {
                get
                {
                    if (BrokerTradeId == null) return TradeId.ToString();
                    if (BrokerLegId == null) return BrokerTradeId;
                    return new XElement("swbMultiPartDealId", new XElement("swbBrokerTradeId", BrokerTradeId), new XElement("swbBrokerLegId", BrokerLegId)).ToString(SaveOptions.DisableFormatting);
                }
            }

            public bool IsParty(string participantId)
            {
                return Submitter == participantId || Recipients.Any(r => r.ParticipantId == participantId);
            }

            public IEnumerable<string> Parties { get { return new[] { Submitter }.Concat(Recipients.Select(r => r.ParticipantId)).Distinct(); } }

            public XElement ToXml(string handle)
            {
                return new XElement("Deal",
                    new XElement("tradeId", TradeId),
                    BrokerTradeId == null ? null : new XElement("BrokerTradeId", BrokerTradeId),
                    BrokerLegId == null ? null : new XElement("BrokerLegId", BrokerLegId),
                    new XElement("dealVersionHandle", handle),
                    new XElement("dealState", State),
                    new XElement("submitter", Submitter),
                    new XElement("lastUpdate", LastUpdate),
                    Message == null ? null : new XElement("message", Message),
                    new XElement("Recipients", Recipients.Select(r => new XElement("Recipient", new XAttribute("id", r.Id ?? ""),
                        new XElement("ParticipantId", r.ParticipantId),
                        new XElement("state", r.State),
                        r.RejectReason == null ? null : new XElement("rejectReason", r.RejectReason)))));
            }
        }

        private static readonly string[] activeStates = { "Active", "Accepted" };
        private static readonly string[] endedStates = { "Withdrawn", "Terminated", "Released" };

        private readonly object locker = new object();
        private readonly List<Deal> deals = new List<Deal>();
        private readonly Dictionary<string, Tuple<Deal, DealVersion>> handles = new Dictionary<string, Tuple<Deal, DealVersion>>();
        private readonly ParticipantDirectory directory;
        private readonly Action<IEnumerable<string>, string> notifyParties;
        // Trade ids go on from the start time, so a restarted helper never hands out an id of an earlier run.
        private long lastTradeId = unixNow() * 100;

        /// <param name="notifyParties">called with the parties and the deal's id after each change</param>
        public DealStore(ParticipantDirectory directory, Action<IEnumerable<string>, string> notifyParties)
        {
            this.directory = directory;
            this.notifyParties = notifyParties;
        }

        private static long unixNow()
        {
            return (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>Makes a new version from the deal's current state and tells its parties; returns the version handle.</summary>
        private string addVersion(Deal deal, string document, string privateData)
        {
            deal.LastUpdate = unixNow();
            DealVersion v = new DealVersion { Handle = deal.TradeId + "-" + (deal.Versions.Count + 1), Document = document ?? deal.Latest.Document, PrivateData = privateData };
            v.Snapshot = deal.ToXml(v.Handle);
            deal.Versions.Add(v);
            handles[v.Handle] = Tuple.Create(deal, v);
            notifyParties(deal.Parties, deal.NotifyId);
            return v.Handle;
        }

        private static XElement parse(string xml, string what)
        {
            try { return XElement.Parse(xml); }
            catch (Exception ex) { throw new MarkitwireException("Invalid " + what + ": " + ex.Message); }
        }

        private static XElement child(XElement parent, string localName)
        {
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        /// <summary>The Recipient elements (id, ParticipantId) of a recipients document; each must be a participant.</summary>
        private List<Recipient> readRecipients(string recipXML)
        {
            List<Recipient> list = parse(recipXML, "recipients XML").DescendantsAndSelf().Where(e => e.Name.LocalName == "Recipient")
                .Select(e => new Recipient { Id = (string)e.Attribute("id"), ParticipantId = (string)child(e, "ParticipantId") }).ToList();
            if (list.Count == 0) throw new MarkitwireException("No recipient in recipients XML");
            foreach (Recipient r in list)
                if (string.IsNullOrEmpty(r.ParticipantId) || !directory.IsParticipant(r.ParticipantId))
                    throw new MarkitwireException("Unknown recipient participant '" + r.ParticipantId + "'");
            return list;
        }

        /// <summary>Splits a broker deal id, plain or &lt;swbMultiPartDealId&gt;, into trade id and leg id.</summary>
        private static Tuple<string, string> splitBrokerDealId(string brokerDealId)
        {
            if (brokerDealId != null && brokerDealId.TrimStart().StartsWith("<"))
            {
                XElement multi = parse(brokerDealId, "broker deal id");
                return Tuple.Create((string)child(multi, "swbBrokerTradeId"), (string)child(multi, "swbBrokerLegId"));
            }
            return Tuple.Create(brokerDealId, (string)null);
        }

        private Deal findBrokered(string brokerTradeId, string brokerLegId)
        {
            return deals.FirstOrDefault(d => d.BrokerTradeId != null && d.BrokerTradeId == brokerTradeId && d.BrokerLegId == brokerLegId);
        }

        /// <summary>
        /// Finds a deal the participant is party to by version handle, broker deal id or trade id. A version handle
        /// gives that version; the other ids give the latest.
        /// </summary>
        private Tuple<Deal, DealVersion> find(string participantId, string id)
        {
            Tuple<Deal, DealVersion> found = null;
            long tradeId;
            if (id != null && handles.ContainsKey(id)) found = handles[id];
            if (found == null)
            {
                Tuple<string, string> broker = splitBrokerDealId(id);
                Deal d = findBrokered(broker.Item1, broker.Item2);
                if (d == null && long.TryParse(id, out tradeId)) d = deals.FirstOrDefault(x => x.TradeId == tradeId);
                if (d != null) found = Tuple.Create(d, d.Latest);
            }
            if (found == null || !found.Item1.IsParty(participantId)) throw new MarkitwireException("Unknown deal '" + id + "'");
            return found;
        }

        /// <summary>Finds the deal for a change: a version handle must be the latest one.</summary>
        private Deal findForChange(string participantId, string id)
        {
            Tuple<Deal, DealVersion> found = find(participantId, id);
            if (found.Item2 != found.Item1.Latest)
                throw new MarkitwireException("Deal version " + id + " is not the latest version (" + found.Item1.Latest.Handle + ")");
            return found.Item1;
        }

        private static void requireState(Deal deal, string operation, params string[] states)
        {
            if (!states.Contains(deal.State))
                throw new MarkitwireException("Cannot " + operation + " deal " + deal.TradeId + " in state " + deal.State);
        }

        private static Recipient requireRecipient(Deal deal, string participantId, string operation)
        {
            Recipient r = deal.Recipients.FirstOrDefault(x => x.ParticipantId == participantId);
            if (r == null) throw new MarkitwireException("Only a recipient can " + operation + " deal " + deal.TradeId);
            return r;
        }

        private static void requireSubmitter(Deal deal, string participantId, string operation)
        {
            if (deal.Submitter != participantId) throw new MarkitwireException("Only the submitter can " + operation + " deal " + deal.TradeId);
        }

        /// <summary>A broker's deal (SWBML with swbHeader/swbBrokerTradeId); resubmit gives an existing deal new terms.</summary>
        public string Submit(string participantId, string recipXML, string dealXML, bool resubmit)
        {
            XElement header = child(parse(dealXML, "deal XML"), "swbHeader");
            string brokerTradeId = (string)child(header, "swbBrokerTradeId");
            string brokerLegId = (string)child(header, "swbBrokerLegId");
            if (string.IsNullOrEmpty(brokerTradeId)) throw new MarkitwireException("Missing swbHeader/swbBrokerTradeId in deal XML");
            List<Recipient> recipients = readRecipients(recipXML);
            lock (locker)
            {
                Deal deal = findBrokered(brokerTradeId, brokerLegId);
                if (!resubmit)
                {
                    if (deal != null) throw new MarkitwireException("A deal already exists for broker trade id " + brokerTradeId + " (state " + deal.State + ")");
                    deal = new Deal { TradeId = ++lastTradeId, BrokerTradeId = brokerTradeId, BrokerLegId = brokerLegId, Submitter = participantId };
                    deals.Add(deal);
                }
                else
                {
                    if (deal == null || !deal.IsParty(participantId)) throw new MarkitwireException("No deal to resubmit for broker trade id " + brokerTradeId);
                    requireSubmitter(deal, participantId, "resubmit");
                    requireState(deal, "resubmit", "Active", "Accepted", "Withdrawn");
                }
                deal.Recipients = recipients;
                deal.State = "Active";
                return addVersion(deal, dealXML, null);
            }
        }

        /// <summary>A deal between two parties without a broker; of the recipients document's parties, the others than the submitter receive it.</summary>
        public string SubmitDirect(string participantId, string dealSWDML, string privateDataXML, string recipXML, string message)
        {
            parse(dealSWDML, "deal SWDML");
            List<Recipient> recipients = readRecipients(recipXML).Where(r => r.ParticipantId != participantId).ToList();
            if (recipients.Count == 0) throw new MarkitwireException("No counterparty in recipients XML");
            lock (locker)
            {
                Deal deal = new Deal { TradeId = ++lastTradeId, Submitter = participantId, Recipients = recipients, State = "Active", Message = message };
                deals.Add(deal);
                return addVersion(deal, dealSWDML, privateDataXML);
            }
        }

        public string Withdraw(string participantId, string id)
        {
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                requireSubmitter(deal, participantId, "withdraw");
                requireState(deal, "withdraw", activeStates);
                deal.State = "Withdrawn";
                return addVersion(deal, null, null);
            }
        }

        public string Terminate(string participantId, string id)
        {
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                requireSubmitter(deal, participantId, "terminate");
                requireState(deal, "terminate", "Active", "Accepted", "Withdrawn", "Released");
                deal.State = "Terminated";
                return addVersion(deal, null, null);
            }
        }

        /// <summary>
        /// A recipient accepts (the deal is Accepted once every recipient has); the submitter affirms new terms, which
        /// puts the deal back to Active with every recipient Pending.
        /// </summary>
        public string Affirm(string participantId, string id, string dealSWDML, string privateDataXML, string message)
        {
            if (!string.IsNullOrEmpty(dealSWDML)) parse(dealSWDML, "deal SWDML");
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                if (deal.Submitter == participantId)
                {
                    requireState(deal, "affirm", "Active", "Accepted", "Withdrawn");
                    foreach (Recipient r in deal.Recipients) { r.State = "Pending"; r.RejectReason = null; }
                    deal.State = "Active";
                }
                else
                {
                    Recipient r = requireRecipient(deal, participantId, "affirm");
                    requireState(deal, "affirm", "Active");
                    r.State = "Accepted";
                    if (deal.Recipients.All(x => x.State == "Accepted")) deal.State = "Accepted";
                }
                deal.Message = message;
                return addVersion(deal, string.IsNullOrEmpty(dealSWDML) ? null : dealSWDML, privateDataXML);
            }
        }

        public string Reject(string participantId, string id, string messageText)
        {
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                Recipient r = requireRecipient(deal, participantId, "reject");
                requireState(deal, "reject", "Active");
                r.State = "Rejected";
                r.RejectReason = messageText ?? "";
                deal.State = "Withdrawn";
                return addVersion(deal, null, null);
            }
        }

        public string Pickup(string participantId, string id, string privateDataXML)
        {
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                Recipient r = requireRecipient(deal, participantId, "pick up");
                requireState(deal, "pick up", "Active");
                if (r.State != "Pending") throw new MarkitwireException("Deal " + deal.TradeId + " is already " + r.State + " by " + participantId);
                r.State = "Picked Up";
                return addVersion(deal, null, privateDataXML);
            }
        }

        /// <summary>A recipient acknowledges that the deal was withdrawn or terminated.</summary>
        public string Acknowledge(string participantId, string id)
        {
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                Recipient r = requireRecipient(deal, participantId, "acknowledge");
                requireState(deal, "acknowledge", "Withdrawn", "Terminated");
                r.State = "Acknowledged";
                return addVersion(deal, null, null);
            }
        }

        public string Release(string participantId, string id, string privateDataXML)
        {
            lock (locker)
            {
                Deal deal = findForChange(participantId, id);
                requireState(deal, "release", "Accepted");
                deal.State = "Released";
                return addVersion(deal, null, privateDataXML);
            }
        }

        /// <summary>The deal's state at that version: &lt;DealStateInfo&gt;&lt;Deal&gt;&lt;tradeId&gt;…</summary>
        public string DealInfo(string participantId, string id)
        {
            lock (locker)
            {
                return new XElement("DealStateInfo", find(participantId, id).Item2.Snapshot).ToString();
            }
        }

        /// <summary>The version's state and whether it is still the latest.</summary>
        public string DealState(string participantId, string dealVersionHandle, string markitwireTradeId)
        {
            lock (locker)
            {
                Tuple<Deal, DealVersion> found = find(participantId, string.IsNullOrEmpty(dealVersionHandle) ? markitwireTradeId : dealVersionHandle);
                return new XElement("DealState", found.Item2.Snapshot,
                    new XElement("latestDealVersionHandle", found.Item1.Latest.Handle)).ToString();
            }
        }

        /// <summary>The deal document (SWBML or SWDML) of that version.</summary>
        public string Document(string participantId, string id)
        {
            lock (locker)
            {
                return find(participantId, id).Item2.Document;
            }
        }

        /// <summary>The broker's deal document at a revision (1 = first version), or the latest when revision is -1.</summary>
        public string BrokeredDocument(string participantId, string brokerDealID, int revisionNumber)
        {
            lock (locker)
            {
                Tuple<string, string> broker = splitBrokerDealId(brokerDealID);
                Deal deal = findBrokered(broker.Item1, broker.Item2);
                if (deal == null || !deal.IsParty(participantId)) throw new MarkitwireException("Unknown broker deal '" + brokerDealID + "'");
                if (revisionNumber == -1) return deal.Latest.Document;
                if (revisionNumber < 1 || revisionNumber > deal.Versions.Count) throw new MarkitwireException("Deal " + deal.TradeId + " has no revision " + revisionNumber);
                return deal.Versions[revisionNumber - 1].Document;
            }
        }

        public string AllVersionHandles(string participantId, long tradeId)
        {
            lock (locker)
            {
                Deal deal = find(participantId, tradeId.ToString()).Item1;
                return string.Join("\n", deal.Versions.Select(v => v.Handle));
            }
        }

        /// <summary>The latest state of a deal the server was told of: &lt;BrokerDealInfo&gt;&lt;Deal&gt;…</summary>
        public string ModifiedDealInfo(string participantId, string id)
        {
            lock (locker)
            {
                Deal deal = find(participantId, id).Item1;
                return new XElement("BrokerDealInfo", deal.ToXml(deal.Latest.Handle)).ToString();
            }
        }

        /// <summary>&lt;DealInfo&gt; of the participant's deals that are Active or Accepted.</summary>
        public string ActiveDeals(string participantId)
        {
            lock (locker)
            {
                return new XElement("DealInfo", deals.Where(d => d.IsParty(participantId) && activeStates.Contains(d.State))
                    .Select(d => d.ToXml(d.Latest.Handle))).ToString();
            }
        }

        /// <summary>
        /// &lt;DealInfo&gt; of the participant's deals that ended (Withdrawn, Terminated, Released) between two unix times;
        /// both 0 means today (UTC).
        /// </summary>
        public string EndedDeals(string participantId, long start, long end)
        {
            if (start == 0 && end == 0)
            {
                start = (long)DateTime.UtcNow.Date.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
                end = start + 86400;
            }
            lock (locker)
            {
                return new XElement("DealInfo", deals.Where(d => d.IsParty(participantId) && endedStates.Contains(d.State) && d.LastUpdate >= start && d.LastUpdate <= end)
                    .Select(d => d.ToXml(d.Latest.Handle))).ToString();
            }
        }
    }
}
