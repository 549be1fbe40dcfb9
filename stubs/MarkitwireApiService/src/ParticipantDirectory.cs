// Stand-in for the helper program MarkitwireApiService.exe (the trade-confirmation platform it wraps can't be had).
// The platform's directory as this stand-in knows it: logins, participants with their users, groups, legal entities
// and books, master confirmations, trading requests and clearing permissions, all read from the <markitwire>
// section of MarkitwireApiService.exe.config. The queries answer from that data only.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Norrizo.MwAccess.MwAccessCommon.MarkitWireApi;

namespace Norrizo.MwAccess.MarkitwireApiService
{
    /// <summary>Hands the raw &lt;markitwire&gt; section to ParticipantDirectory.</summary>
    public class DirectorySectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return XElement.Parse(section.OuterXml);
        }
    }

    public class ParticipantDirectory
    {
        private readonly XElement root;

        public ParticipantDirectory(XElement root)
        {
            this.root = root ?? throw new ConfigurationErrorsException("Missing <markitwire> section in MarkitwireApiService.exe.config");
        }

        private IEnumerable<XElement> all(string list, string item)
        {
            return root.Elements(list).Elements(item);
        }

        /// <summary>The participant id of a login whose password matches, or null.</summary>
        public string SignIn(string login, string password)
        {
            XElement l = all("Logins", "Login").FirstOrDefault(e => (string)e.Attribute("id") == login);
            if (l == null || (string)l.Attribute("password") != password) return null;
            return (string)l.Attribute("participant");
        }

        public XElement Participant(string participantId)
        {
            XElement p = all("Participants", "Participant").FirstOrDefault(e => (string)e.Attribute("id") == participantId);
            if (p == null) throw new MarkitwireException("Unknown participant '" + participantId + "'");
            return p;
        }

        public bool IsParticipant(string participantId)
        {
            return all("Participants", "Participant").Any(e => (string)e.Attribute("id") == participantId);
        }

        private IEnumerable<string> loginsOf(string participantId)
        {
            return all("Logins", "Login").Where(e => (string)e.Attribute("participant") == participantId).Select(e => (string)e.Attribute("id"));
        }

        /// <summary>AddressList of a participant: every user (its logins and listed users) and group; or one user only.</summary>
        public string AddressList(string participantId, string onlyUser = null)
        {
            XElement p = Participant(participantId);
            IEnumerable<string> users = onlyUser != null ? new[] { onlyUser } : loginsOf(participantId).Concat(p.Elements("User").Select(u => u.Value)).Distinct();
            IEnumerable<string> groups = onlyUser != null ? new string[0] : p.Elements("Group").Select(g => g.Value);
            return new XElement("AddressList",
                new XElement("ParticipantAddressList", new XAttribute("id", participantId),
                    new XElement("ParticipantName", (string)p.Attribute("name")),
                    new XElement("GroupSubType", (string)p.Attribute("groupSubType")),
                    users.Select(u => new XElement("User", new XElement("UserId", u))),
                    groups.Select(g => new XElement("Group", new XElement("GroupId", g))))).ToString();
        }

        /// <summary>&lt;ParticipantQuery&gt; with optional LegalEntity/LegalEntityBIC filters.</summary>
        public string Participants(string queryXml)
        {
            XElement query = XElement.Parse(queryXml);
            HashSet<string> bics = new HashSet<string>(query.Descendants("LegalEntityBIC").Select(b => b.Value));
            IEnumerable<XElement> found = all("Participants", "Participant");
            if (bics.Count > 0) found = found.Where(p => p.Elements("LegalEntity").Any(le => bics.Contains((string)le.Attribute("bic"))));
            return new XElement("ParticipantList", found.Select(p =>
                new XElement("Participant", new XAttribute("bic", (string)p.Attribute("bic")),
                    new XElement("ParticipantId", (string)p.Attribute("id")),
                    new XElement("ParticipantName", (string)p.Attribute("name")),
                    new XElement("GroupSubType", (string)p.Attribute("groupSubType"))))).ToString();
        }

        /// <summary>&lt;LegalEntityListQuery&gt;&lt;ParticipantId&gt;.</summary>
        public string LegalEntities(string queryXml)
        {
            XElement p = Participant(requiredText(queryXml, "ParticipantId"));
            return new XElement("LegalEntityList", p.Elements("LegalEntity").Select(le =>
                new XElement("LegalEntity",
                    new XElement("LegalEntityBIC", (string)le.Attribute("bic")),
                    new XElement("LegalEntityLongName", (string)le.Attribute("name"))))).ToString();
        }

        public string Books(string participantId)
        {
            return new XElement("Books", Participant(participantId).Elements("Book").Select(b => new XElement("Book", b.Value))).ToString();
        }

        public string StaticData(string dataCategory, string dataType)
        {
            switch (dataCategory)
            {
                case "MCAs": return masterConfirmations(dataType);
                case "PARTICIPANTINFO": return participantInfo(dataType);
                default: throw new MarkitwireException("Unknown static data category '" + dataCategory + "'");
            }
        }

        private bool hasLiveTradingRequest(string bicA, string bicB)
        {
            return all("TradingRequests", "TradingRequest").Any(t => (string)t.Attribute("status") == "Live"
                && (((string)t.Attribute("bic") == bicA && (string)t.Attribute("counterpartyBic") == bicB)
                 || ((string)t.Attribute("bic") == bicB && (string)t.Attribute("counterpartyBic") == bicA)));
        }

        /// <summary>&lt;MCAMappings&gt;&lt;PartyA/&gt;&lt;PartyB/&gt;&lt;Broker/&gt;&lt;ProductType/&gt;: the master confirmations the pair signed for that product.</summary>
        private string masterConfirmations(string queryXml)
        {
            string a = requiredText(queryXml, "PartyA"), b = requiredText(queryXml, "PartyB");
            string productType = (string)XElement.Parse(queryXml).Element("ProductType");
            if (!hasLiveTradingRequest(a, b)) throw new MarkitwireException("The BICs supplied have no Trading Permissions (" + a + ", " + b + ")");
            IEnumerable<XElement> found = all("MasterConfirmations", "MasterConfirmation").Where(m =>
                (((string)m.Attribute("partyA") == a && (string)m.Attribute("partyB") == b) || ((string)m.Attribute("partyA") == b && (string)m.Attribute("partyB") == a))
                && (string.IsNullOrEmpty(productType) || (string)m.Attribute("productType") == productType));
            return new XElement("masterConfirmationDetails", found.Select(m =>
                new XElement("masterConfirmation",
                    new XElement("productType", (string)m.Attribute("productType")),
                    new XElement("masterConfirmationType", (string)m.Attribute("type")),
                    new XElement("masterConfirmationDate", (string)m.Attribute("date"))))).ToString();
        }

        /// <summary>&lt;sdapi_participantInfoQuery&gt; of query type GetTradingRequestsForBIC or GetClearingPermissionsForBICs.</summary>
        private string participantInfo(string queryXml)
        {
            XElement query = XElement.Parse(queryXml);
            HashSet<string> bics = new HashSet<string>(query.Descendants("sdapi_BIC").Select(b => b.Value));
            string queryType = (string)query.Element("sdapi_queryType");
            switch (queryType)
            {
                case "GetTradingRequestsForBIC":
                    string status = (string)query.Element("sdapi_tradeRequestStatus");
                    return new XElement("sdapi_participantInfoResponse", new XElement("sdapi_tradingRequests",
                        all("TradingRequests", "TradingRequest")
                            .Where(t => bics.Contains((string)t.Attribute("bic")) && (status == null || (string)t.Attribute("status") == status))
                            .Select(t => new XElement("sdapi_tradingRequest",
                                new XElement("sdapi_BIC", (string)t.Attribute("bic")),
                                new XElement("sdapi_counterpartyBIC", (string)t.Attribute("counterpartyBic")),
                                new XElement("sdapi_tradeRequestStatus", (string)t.Attribute("status")))))).ToString();
                case "GetClearingPermissionsForBICs":
                    return new XElement("sdapi_participantInfoResponse", new XElement("sdapi_clearingPermissions",
                        all("ClearingPermissions", "ClearingPermission")
                            .Where(c => bics.Contains((string)c.Attribute("bic")))
                            .Select(c => new XElement("sdapi_clearingPermission",
                                new XElement("sdapi_BIC", (string)c.Attribute("bic")),
                                new XElement("sdapi_productName", (string)c.Attribute("product")),
                                new XElement("sdapi_clearingHouseName", (string)c.Attribute("clearingHouse")),
                                new XElement("sdapi_clearingHouseBIC", (string)c.Attribute("clearingHouseBic")))))).ToString();
                default:
                    throw new MarkitwireException("Unknown participant info query type '" + queryType + "'");
            }
        }

        private static string requiredText(string queryXml, string element)
        {
            string value = (string)XElement.Parse(queryXml).Element(element);
            if (string.IsNullOrEmpty(value)) throw new MarkitwireException("Missing " + element + " in query");
            return value;
        }
    }
}
